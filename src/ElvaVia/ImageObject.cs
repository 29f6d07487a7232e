/*
 * Handles mouse press and release on the picture boxes that stand for images on the current
 * screen. Each handler converts the click to parent coordinates, hit-tests the screen's shapes,
 * and finds the image record whose name matches the box. If a shape lies under an image with a
 * higher Order, or no image matches, the event goes to TransShapeObject. For an active image, the
 * handler runs its OnDown or OnUp script through Picoc, sends a serial message in online mode, and
 * swaps the box with its "_press" twin. PushPull chooses between momentary behaviour and a toggle
 * on each press, and the toggle state is kept in each image record's PushPullState.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace ElvaVia
{
    /// <summary>
    /// One instance carries the PushPull setting and a scratch toggle state. Everything else is
    /// read from SharedState, so screens and CurrenvelroLia must be loaded before any mouse event
    /// reaches these handlers.
    /// </summary>
    class ImageObject
    {
        /// <summary>
        /// Zero gives momentary press and release behaviour; any other value makes each press flip
        /// the image between its plain box and its "_press" box.
        /// </summary>
        int _PushPull = 0;
        public int PushPull { get { return _PushPull; } set { _PushPull = value; } }

        

        /// <summary>
        /// Scratch copy of the toggle state, read from an image record during a press: 0 means the
        /// press runs the down action, any other value means the up action. The lasting state lives
        /// in each image record's PushPullState.
        /// </summary>
        int _PushPullState = 0;
        public int PushPullState { get { return _PushPullState; } set { _PushPullState = value; } }


        /// <summary>
        /// Set on each press; reset to null when the pressed image is inactive.
        /// </summary>
        private PictureBox selectedPicturebox;
        public void ImageObject_MouseDown(object sender, MouseEventArgs e)
        {
            int gotShape = 0;
            int ShapeCounter = 0;
            int ObjectTypeFound = 0;
            // Captured so the rest of the handler stays on the touched screen even if
            // CurrenvelroLia changes while a script runs.
            int CurrenvelroLiaTmp = SharedState.CurrenvelroLia;

            // Store the selected PictureBox and calculate the click position
            selectedPicturebox = sender as PictureBox;

            // The sender must be a PictureBox: the as cast yields null for anything else, and
            // reading Location then throws. Adding the box's Location to the mouse position inside
            // the box gives parent coordinates. For example, a box at (200,50) clicked at (10,5)
            // gives (210,55), which is then compared against shape bounds.
            Point currentlocation = selectedPicturebox.Location;
            Point mouseLocation = e.Location;
            int xloc = currentlocation.X + mouseLocation.X;
            int yloc = currentlocation.Y + mouseLocation.Y;

            // First check if there is any shape below
            for (var i = 0; i < SharedState.screens[SharedState.CurrenvelroLia].ShapesCount; i++)
            {
                // Bounds are inclusive at both ends: a shape with Left 200 and Width 40 covers x
                // from 200 to 239. When shapes overlap, ShapeCounter keeps the last shape in the
                // array that contains the point.
                if (SharedState.screens[SharedState.CurrenvelroLia].Shapes[i].Left <= xloc && SharedState.screens[SharedState.CurrenvelroLia].Shapes[i].Left + SharedState.screens[SharedState.CurrenvelroLia].Shapes[i].Width - 1 >= xloc)
                {
                    if (SharedState.screens[SharedState.CurrenvelroLia].Shapes[i].Top <= yloc && (SharedState.screens[SharedState.CurrenvelroLia].Shapes[i].Top + SharedState.screens[SharedState.CurrenvelroLia].Shapes[i].Height - 1) >= yloc)
                    {
                        gotShape = 1;
                        ShapeCounter = i;
                    }
                }
            }
            // Images are matched by control name, so each name is expected to appear once per
            // screen. Every image on the screen, matched or not, is invalidated at the end of each
            // pass.
            for (var i = 0; i < SharedState.screens[CurrenvelroLiaTmp].ImagesCount; i++)
            {

                if (SharedState.screens[CurrenvelroLiaTmp].Images[i].Name == selectedPicturebox.Name)

                {

                    if (gotShape == 1)
                    {
                        // When the image's Order is greater than the shape's Order, the shape
                        // handler takes the press, once, and the image neither acts nor swaps
                        // its picture.
                        if (SharedState.screens[CurrenvelroLiaTmp].Images[i].Order > SharedState.screens[CurrenvelroLiaTmp].Shapes[ShapeCounter].Order)
                        {
                            TransShapeObject ob = new TransShapeObject();
                            ob.TransShapeObject_MouseDown(sender, e);
                            return;
                        }

                    }




                    // An inactive image does nothing. Returning here also skips the picture swap
                    // and the fallback to the shape handler.
                    if (SharedState.screens[CurrenvelroLiaTmp].Images[i].ActiveObject == 0)
                    {
                        selectedPicturebox = null;
                        return;
                    }


                    // Records that an active image took the press, which stops the fallback to
                    // TransShapeObject at the end.
                    ObjectTypeFound = 1;
                    if (PushPull == 0)
                    {
                        // Only the file-name part of OnDown is kept, and it is appended to
                        // ProjectDirectory with no separator added, so the directory string must
                        // end with one. The script runs only if that file exists and is non-empty,
                        // and the screen's Functions file is passed along with it.
                        string ImageFile = SharedState.ProjectDirectory + System.IO.Path.GetFileName(SharedState.screens[CurrenvelroLiaTmp].Images[i].OnDown);
                        System.IO.FileInfo ImageFileInfo = new System.IO.FileInfo(ImageFile);
                        string FunctionsFile = SharedState.ProjectDirectory + System.IO.Path.GetFileName(SharedState.screens[CurrenvelroLiaTmp].Functions);
                        if ((SharedState.screens[CurrenvelroLiaTmp].Images[i].ActiveObject == 1) && (System.IO.File.Exists(ImageFile)) && (ImageFileInfo.Length > 0))
                            Picoc.RunPicoc(" " + ImageFile, FunctionsFile);
                        // In online mode the press is reported over serial. The frame is sendID,
                        // message type 1 for a press, the image name in ASCII, then a newline; for
                        // example, name "btn1" gives the 7 bytes 0x65 0x01 'b' 't' 'n' '1' 0x0A.
                        // Encoding.ASCII sends non-ASCII characters as '?'.
                        if (SharedState.Mode == 1)
                        {
                            // Send to MCU Begin
                            byte sendID = 0x65;
                            byte messageType = 1;
                            string imageName = SharedState.screens[CurrenvelroLiaTmp].Images[i].Name;
                            string terminator = "\n";
                            byte[] dataToSend = utils.CombineBytes(
                            new byte[] { sendID, messageType },
                            Encoding.ASCII.GetBytes(imageName),
                            Encoding.ASCII.GetBytes(terminator)
                            );
                            SharedState.serialManager.SendDataBytes(dataToSend);
                            // Send to MCU End
                        }

                    }
                    else // PushPull Begins
                    {
                        // A toggle image is a pair of records, name and name_press, and the state
                        // is kept on the plain one. Pressing the _press box reads the plain
                        // record's state and stores 0 there; pressing the plain box reads its
                        // state and stores 1. If no record carries the plain name, PushPullState
                        // keeps its previous value.
                        if (selectedPicturebox.Name.Contains("_press")) // Current is Pressed
                        {
                            string Imagename = selectedPicturebox.Name.Replace("_press", "");
                            for (int k = 0; k < SharedState.screens[CurrenvelroLiaTmp].ImagesCount; k++)
                            {
                                if (SharedState.screens[CurrenvelroLiaTmp].Images[k].Name == Imagename)
                                {
                                    PushPullState = SharedState.screens[CurrenvelroLiaTmp].Images[k].PushPullState;
                                    SharedState.screens[CurrenvelroLiaTmp].Images[k].PushPullState = 0;

                                }
                            }
                        }
                        else
                        {
                            for (int k = 0; k < SharedState.screens[CurrenvelroLiaTmp].ImagesCount; k++)
                            {
                                if (SharedState.screens[CurrenvelroLiaTmp].Images[k].Name == selectedPicturebox.Name)
                                {
                                    PushPullState = SharedState.screens[CurrenvelroLiaTmp].Images[k].PushPullState;
                                    SharedState.screens[CurrenvelroLiaTmp].Images[k].PushPullState = 1;

                                }
                            }
                        }
                        // A state of 0 means the pair was released. The pressed box's own OnDown
                        // script runs, message type 1 is sent, and the local copy becomes 1.
                        if (PushPullState == 0)
                        {
                            string ImageFile = SharedState.ProjectDirectory + System.IO.Path.GetFileName(SharedState.screens[CurrenvelroLiaTmp].Images[i].OnDown);
                            System.IO.FileInfo ImageFileInfo = new System.IO.FileInfo(ImageFile);
                            string FunctionsFile = SharedState.ProjectDirectory + System.IO.Path.GetFileName(SharedState.screens[CurrenvelroLiaTmp].Functions);
                            if ((SharedState.screens[CurrenvelroLiaTmp].Images[i].ActiveObject == 1) && (System.IO.File.Exists(ImageFile)) && (ImageFileInfo.Length > 0))
                                Picoc.RunPicoc(" " + ImageFile, FunctionsFile);
                            if (SharedState.Mode == 1)
                            {
                                // Send to MCU Begin
                                byte sendID = 0x65;
                                byte messageType = 1;
                                string imageName = SharedState.screens[CurrenvelroLiaTmp].Images[i].Name;
                                string terminator = "\n";
                                byte[] dataToSend = utils.CombineBytes(
                                new byte[] { sendID, messageType },
                                Encoding.ASCII.GetBytes(imageName),
                                Encoding.ASCII.GetBytes(terminator)
                                );
                                SharedState.serialManager.SendDataBytes(dataToSend);
                                // Send to MCU End
                            }
                            PushPullState = 1;
                        }
                        else
                        {
                            // onUp if it is pressed when push-pull
                            if (selectedPicturebox.Name.Contains("_press")) // Current is Pressed
                            {
                                string Imagename = selectedPicturebox.Name.Replace("_press", "");
                                for (int k = 0; k < SharedState.screens[CurrenvelroLiaTmp].ImagesCount; k++)
                                {
                                    if (SharedState.screens[CurrenvelroLiaTmp].Images[k].Name == Imagename)
                                    {
                                        // The OnUp script and the type-2 message come from the
                                        // plain image's record, and they run only when the _press
                                        // box was the one pressed. Pressing a plain box whose
                                        // record already holds 1 only clears the local state.
                                        string ImageFile = SharedState.ProjectDirectory + System.IO.Path.GetFileName(SharedState.screens[CurrenvelroLiaTmp].Images[k].OnUp);
                                        System.IO.FileInfo ImageFileInfo = new System.IO.FileInfo(ImageFile);
                                        string FunctionsFile = SharedState.ProjectDirectory + System.IO.Path.GetFileName(SharedState.screens[CurrenvelroLiaTmp].Functions);
                                        if ((SharedState.screens[CurrenvelroLiaTmp].Images[k].ActiveObject == 1) && (System.IO.File.Exists(ImageFile)) && (ImageFileInfo.Length > 0))
                                            Picoc.RunPicoc(" " + ImageFile, FunctionsFile);
                                        if (SharedState.Mode == 1)
                                        {
                                            // Send to MCU Begin
                                            byte sendID = 0x65;
                                            byte messageType = 2;
                                            string imageName = SharedState.screens[CurrenvelroLiaTmp].Images[k].Name;
                                            string terminator = "\n";
                                            byte[] dataToSend = utils.CombineBytes(
                                            new byte[] { sendID, messageType },
                                            Encoding.ASCII.GetBytes(imageName),
                                            Encoding.ASCII.GetBytes(terminator)
                                            );
                                            SharedState.serialManager.SendDataBytes(dataToSend);
                                            // Send to MCU End
                                        }
                                    }
                                }
                            }
                            
                                PushPullState = 0;
                        }
                        
                    }// PushPull Ends
                }  // Object Found in this screen

                // Runs for every image on the screen, so each box repaints after the state changes
                // above.
                if (SharedState.screens[CurrenvelroLiaTmp].Images[i].obj != null)
                    SharedState.screens[CurrenvelroLiaTmp].Images[i].obj.Invalidate();


            }

            // Momentary mode: if a "<name>_press" twin exists, the plain box is hidden and the
            // twin shown; MouseUp reverses this. Without a twin the box is left as it is.
            if (PushPull == 0)
            {
                for (int k = 0; k < SharedState.screens[CurrenvelroLiaTmp].ImagesCount; k++)
                {
                    if (SharedState.screens[CurrenvelroLiaTmp].Images[k].Name == selectedPicturebox.Name + "_press")
                    {
                        selectedPicturebox.Visible = false;
                        SharedState.screens[CurrenvelroLiaTmp].Images[k].obj.Visible = true;
                    }

                    if (SharedState.screens[CurrenvelroLiaTmp].Images[k].obj != null)
                        SharedState.screens[CurrenvelroLiaTmp].Images[k].obj.Invalidate();
                }
            }
            else
            {
                for (int k = 0; k < SharedState.screens[CurrenvelroLiaTmp].ImagesCount; k++)
                {
                    if (SharedState.screens[CurrenvelroLiaTmp].Images[k].Name == selectedPicturebox.Name)
                    {
                        // The pressed box is hidden only where its pair is shown in its place, so
                        // an image without a twin stays visible and can be pressed again.
                        if (selectedPicturebox.Name.Contains("_press")) // Current is Pressed
                        {
                            string Imagename = selectedPicturebox.Name.Replace("_press", "");
                            for (int kk = 0; kk < SharedState.screens[CurrenvelroLiaTmp].ImagesCount; kk++)
                            {
                                if (SharedState.screens[CurrenvelroLiaTmp].Images[kk].Name == Imagename)
                                {
                                    selectedPicturebox.Visible = false;
                                    SharedState.screens[CurrenvelroLiaTmp].Images[kk].obj.Visible = true;
                                }
                            }
                        }
                        else
                        {
                            string Imagename = selectedPicturebox.Name + "_press";
                            for (int kk = 0; kk < SharedState.screens[CurrenvelroLiaTmp].ImagesCount; kk++)
                            {
                                if (SharedState.screens[CurrenvelroLiaTmp].Images[kk].Name == Imagename)
                                {
                                    selectedPicturebox.Visible = false;
                                    SharedState.screens[CurrenvelroLiaTmp].Images[kk].obj.Visible = true;
                                }
                            }
                        }
                    }

                    if (SharedState.screens[CurrenvelroLiaTmp].Images[k].obj != null)
                        SharedState.screens[CurrenvelroLiaTmp].Images[k].obj.Invalidate();
                }
            }
            // No image on the screen has this box's name, so the press is passed to
            // TransShapeObject with the same sender and event.
            if (ObjectTypeFound == 0)
            {
                TransShapeObject ob = new TransShapeObject();
                ob.TransShapeObject_MouseDown(sender, e);
            }
        }


        /// <summary>
        /// Release counterpart of the press handler. In toggle mode only the shape hand-off and the
        /// repaints apply here, because toggles run their scripts, messages and picture swap on the
        /// press.
        /// </summary>
        public void ImageObject_MouseUp(object sender, MouseEventArgs e)
        {
            int gotShape = 0;
            int ShapeCounter = 0;
            int ObjectTypeFound = 0;
            int CurrenvelroLiaTmp = SharedState.CurrenvelroLia;

            // A local variable, so the selectedPicturebox field keeps whatever the press handler
            // set.
            PictureBox selectedPicturebox = sender as PictureBox;
            Point currentlocation = selectedPicturebox.Location;
            Point mouseLocation = e.Location;
            int xloc = currentlocation.X + mouseLocation.X;
            int yloc = currentlocation.Y + mouseLocation.Y;

            // First check if there is any shape below
            for (var i = 0; i < SharedState.screens[SharedState.CurrenvelroLia].ShapesCount; i++)
            {
                if (SharedState.screens[SharedState.CurrenvelroLia].Shapes[i].Left <= xloc && SharedState.screens[SharedState.CurrenvelroLia].Shapes[i].Left + SharedState.screens[SharedState.CurrenvelroLia].Shapes[i].Width - 1 >= xloc)
                {
                    if (SharedState.screens[SharedState.CurrenvelroLia].Shapes[i].Top <= yloc && (SharedState.screens[SharedState.CurrenvelroLia].Shapes[i].Top + SharedState.screens[SharedState.CurrenvelroLia].Shapes[i].Height - 1) >= yloc)
                    {
                        gotShape = 1;
                        ShapeCounter = i;
                    }
                }
            }

            for (var i = 0; i < SharedState.screens[CurrenvelroLiaTmp].ImagesCount; i++)
            {

                if (SharedState.screens[CurrenvelroLiaTmp].Images[i].Name == selectedPicturebox.Name)
                {
                    if (gotShape == 1)
                    {
                        // As on press, the shape takes the release once and the image's picture
                        // stays as it is.
                        if (SharedState.screens[CurrenvelroLiaTmp].Images[i].Order > SharedState.screens[CurrenvelroLiaTmp].Shapes[ShapeCounter].Order)
                        {
                            TransShapeObject ob = new TransShapeObject();
                            ob.TransShapeObject_MouseUp(sender, e);
                            return;
                        }

                    }


                    if (SharedState.screens[CurrenvelroLiaTmp].Images[i].ActiveObject == 0)
                    {
                        selectedPicturebox = null;
                        return;
                    }


                    ObjectTypeFound = 1;
                    if (PushPull == 0)
                    {
                        // Momentary release runs the OnUp script under the same file rules as the
                        // press. In online mode it then sends the same frame as a press, but with
                        // message type 2 instead of 1.
                        string ImageFile = SharedState.ProjectDirectory + System.IO.Path.GetFileName(SharedState.screens[CurrenvelroLiaTmp].Images[i].OnUp);
                        System.IO.FileInfo ImageFileInfo = new System.IO.FileInfo(ImageFile);
                        string FunctionsFile = SharedState.ProjectDirectory + System.IO.Path.GetFileName(SharedState.screens[CurrenvelroLiaTmp].Functions);
                        if ((SharedState.screens[CurrenvelroLiaTmp].Images[i].ActiveObject == 1) && (System.IO.File.Exists(ImageFile)) && (ImageFileInfo.Length > 0))
                            Picoc.RunPicoc(" " + ImageFile, FunctionsFile);

                        if (SharedState.Mode == 1)
                        {
                            // Send to MCU Begin
                            byte sendID = 0x65;
                            byte messageType = 2;
                            string imageName = SharedState.screens[CurrenvelroLiaTmp].Images[i].Name;
                            string terminator = "\n";
                            byte[] dataToSend = utils.CombineBytes(
                                new byte[] { sendID, messageType },
                                Encoding.ASCII.GetBytes(imageName),
                                Encoding.ASCII.GetBytes(terminator)
                            );
                            SharedState.serialManager.SendDataBytes(dataToSend);
                            // Send to MCU End
                        }
                    }
                }


                if (SharedState.screens[CurrenvelroLiaTmp].Images[i].obj != null)
                    SharedState.screens[CurrenvelroLiaTmp].Images[i].obj.Invalidate();
            }

            // Undoes the press swap by name: the plain box is shown again and its "_press" twin
            // hidden.
            if (PushPull == 0)
            {
                for (int k = 0; k < SharedState.screens[CurrenvelroLiaTmp].ImagesCount; k++)
                {
                    if (SharedState.screens[CurrenvelroLiaTmp].Images[k].Name == selectedPicturebox.Name + "_press")
                    {
                        selectedPicturebox.Visible = true;
                        SharedState.screens[CurrenvelroLiaTmp].Images[k].obj.Visible = false;
                    }

                    if (SharedState.screens[CurrenvelroLiaTmp].Images[k].obj != null)
                        SharedState.screens[CurrenvelroLiaTmp].Images[k].obj.Invalidate();
                }
            }
            // As on press, a box whose name matches no image on the screen hands the release to
            // TransShapeObject.
            if (ObjectTypeFound == 0)
            {
                TransShapeObject ob = new TransShapeObject();
                ob.TransShapeObject_MouseUp(sender, e);
            }
        }

    }



}
