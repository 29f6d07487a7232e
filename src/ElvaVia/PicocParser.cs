/*
 * Turns script text made of calls such as Name(arg, ...); into comma-separated records and applies
 * them to shared screen, control, timer, variable and device state. CommandParse pulls each call
 * out with a regular expression, cleans the operands and, by operation name and operand count,
 * builds a record whose field 0 is a target name, fields 1 and 2 a property and value, field 3 the
 * operation and field 4 an extra value. Each record goes to PicocParse. PicocParse first handles
 * operations that name no control: screen change, timers, keypads, Modbus, redraw and the UART
 * buffer. Otherwise it walks the screen slots in SC.screens and scans each control list by Name,
 * writing model fields and pushing them to the WinForms control through Invoke when the caller is
 * off the owning thread, or returning a requested value as text. Screen and global variables and
 * graphs are searched in the same pass, and most set paths end with null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms.DataVisualization.Charting;
using System.Text.RegularExpressions;
using System.Resources;
using System.IO.Ports;
using SC = ElvaVia.SharedState;

namespace ElvaVia
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    /// <summary>
    /// Its methods are static and keep no instance state; all data they read or change is reached
    /// through the SC alias, so each call works on whatever screens and variables are loaded at
    /// that moment.
    /// </summary>
    class PicocParser
    {
        /// <summary>
        /// Runs each Name(args); call found in data, in order, and returns the result of the last
        /// call that PicocParse handled, which may be null; with no call found it returns an empty
        /// string. For example LabelSet("lbl1", "text", "Hi"); becomes the record
        /// lbl1,TEXT,Hi,LabelSet,, which PicocParse splits into six fields.
        /// </summary>
        public static string CommandParse(string data)
        {
            // Group 1 is a run of ASCII letters directly before the opening parenthesis and group
            // 2 is the shortest text of at least one character up to the first closing parenthesis
            // followed by a semicolon, so an operand that itself contains that pair ends the call
            // early.
            var re = new Regex(@"([A-Za-z]+)\((.+?)\);");
            // Starts as an empty string so that input with no matching call returns "" rather than
            // null; once a call is processed it holds that call's result, which can be null.
            string result = "";
            // Each pass consumes exactly one call from the front of what is left of data; the loop
            // ends only through the break when no further call can be found.
            while (true)
            {
                // Match searches the shortened data string from its start on every pass, so calls
                // are handled strictly left to right.
                Match m = re.Match(data);
                if (!m.Success)
                {
                    break;
                }
                if (m.Success)
                {
                    // The operation name is compared case-sensitively in the switches below; its
                    // spelling decides both the branch and the name written into field 3.
                    string operation = m.Groups[1].Value;
                    string operands = m.Groups[2].Value;
                    // Splitting on every comma means a quoted text argument that contains a comma
                    // arrives as extra operands, which changes the operand count and therefore the
                    // branch taken below.
                    string[] operandArray = operands.Split(',');

                    // Trim and unquote each operand
                    for (int i = 0; i < operandArray.Length; i++)
                    {
                        // Surrounding spaces are trimmed and every double quote is removed, not
                        // only those at the ends, so a quoted and space-padded Hello becomes Hello
                        // and an embedded quote disappears too.
                        operandArray[i] = operandArray[i].Trim().Replace("\"", "");
                    }
                    // An empty record is the fallback for any operation and count pair that no
                    // case below handles; PicocParse splits it into a single field, fails its
                    // four-field check and returns null, so such calls change nothing.
                    string commandToSent;
                    commandToSent = "";

                    // A single non-empty operand is the target name; the record leaves fields 1
                    // and 2 empty and puts the operation in field 3, so Run("s1") gives s1,,,Run,,
                    // and split yields six fields.
                    if (operandArray.Length == 1 && operandArray[0] != "")
                    {
                        // Set before the switch so that any one-operand call, listed or not,
                        // passes through with its own name in field 3; the cases below only matter
                        // where they rename the operation.
                        commandToSent = operandArray[0] + ",,," + operation + ",,";
                        switch (operation)
                        {
                            case "ChangeScreenSet":
                            case "CsS":
                                // CsS is accepted as a short form; both spellings leave
                                // ChangeScreenSet in field 3, which is the only spelling
                                // PicocParse compares against.
                                commandToSent = operandArray[0] + ",,,ChangeScreenSet,,";
                                break;
                            // These cases produce the same string as the default assignment above,
                            // so for these names the record is unchanged and the operation keeps
                            // its own spelling in field 3.
                            case "AudioVolumeSet":
                                commandToSent = operandArray[0] + ",,," + operation + ",,";
                                break;
                            case "BuzzerSet":
                                commandToSent = operandArray[0] + ",,," + operation + ",,";
                                break;
                            case "VariableSave":
                            case "VarSave":
                                commandToSent = operandArray[0] + ",,," + operation + ",,";
                                break;
                            case "FunctionsResponseSet":
                                commandToSent = operandArray[0] + ",,," + operation + ",,";
                                break;
                            case "BacklightSet":
                                commandToSent = operandArray[0] + ",,," + operation + ",,";
                                break;
                            case "GRAPH_Clear":
                                commandToSent = operandArray[0] + ",,," + operation + ",,";
                                break;
                            case "Run":
                                commandToSent = operandArray[0] + ",,," + operation + ",,";
                                break;
                            case "ListViewDeleteAllRows":
                                commandToSent = operandArray[0] + ",,," + operation + ",,";
                                break;
                        }
                    }
                    else if (operandArray.Length == 2 && operandArray[0] != "")
                    {
                        // With two operands the second is a value; where it lands in the record
                        // depends on the operation, and any operation not listed here leaves the
                        // record empty so PicocParse returns null.
                        switch (operation)
                        {
                            case "LabelSets":
                            case "LabelSeti":
                            case "LabelSetd":
                            case "LabelSetf":
                                // All four Label variants become a TEXT write on LabelSet, so
                                // LabelSeti("l1", 5) yields l1,TEXT,5,LabelSet,, and the number is
                                // shown as the label's text exactly as written.
                                commandToSent = operandArray[0] + ",TEXT," + operandArray[1] + ",LabelSet,,";
                                break;
                            // AudioPlay, timeSet, GPIO_Write, GPIO_Read and ADC_Read build no
                            // record in this branch, so they reach PicocParse as an empty string
                            // and return null without touching any state.
                            case "AudioPlay":
                                {

                                }
                                break;
                            case "timeSet":
                                {

                                }
                                break;
                            case "VarGet":
                                // The second operand is not forwarded; field 1 holds the literal
                                // text null and PicocParse finds the variable by the name in field
                                // 0 alone.
                                commandToSent = operandArray[0] + ",null,," + operation + ",,";
                                break;
                            case "VarSet":
                                // The new value goes into field 1, which is where the PicocParse
                                // variable setters read it: VarSet("v", 7) gives v,7,,VarSet,, and
                                // split puts 7 at index 1.
                                commandToSent = operandArray[0] + "," + operandArray[1] + ",," + operation + ",,";
                                break;
                            case "VarSeti":
                                // VarSeti, VarSetC and VarSetf use the same layout as VarSet;
                                // PicocParse decides how field 1 is parsed from the operation name
                                // and the variable's stored type.
                                commandToSent = operandArray[0] + "," + operandArray[1] + ",," + operation + ",,";
                                break;
                            case "VarSetC":
                                commandToSent = operandArray[0] + "," + operandArray[1] + ",," + operation + ",,";
                                break;
                            case "VarSetf":
                                commandToSent = operandArray[0] + "," + operandArray[1] + ",," + operation + ",,";
                                break;
                            case "GPIO_Write":
                                {

                                }
                                break;
                            case "GPIO_Read":
                                {

                                }
                                break;
                            case "ADC_Read":
                                {

                                }
                                break;
                            case "ProgressBarSeti":
                                // Maps to the three-field form with VALUE as the property, so
                                // ProgressBarSeti("pb", 40) produces the same record as
                                // ProgressBarSet("pb", "VALUE", 40) would.
                                commandToSent = operandArray[0] + ",VALUE," + operandArray[1] + ",ProgressBarSet,,";
                                break;
                            case "ListViewSetSort":
                                // The sort flag goes into field 1; PicocParse passes true to the
                                // sort when that field parses to 1 and false for any other
                                // integer.
                                commandToSent = operandArray[0] + "," + operandArray[1] + ",," + operation + ",,";
                                break;
                            case "ButtonSeti":
                                // ButtonSeti and ButtonSetd both write the number as the button's
                                // caption text, the same way the Label numeric variants do.
                                commandToSent = operandArray[0] + ",TEXT," + operandArray[1] + ",ButtonSet,,";
                                break;
                            case "ButtonSetd":
                                commandToSent = operandArray[0] + ",TEXT," + operandArray[1] + ",ButtonSet,,";
                                break;
                            case "ListViewDeleteX":
                                // The row number goes into field 2 with field 1 left empty; the
                                // PicocParse row-removal branch reads only field 2, so
                                // ListViewDeleteX("lv", 3) gives lv,,3,ListViewDeleteX,,.
                                commandToSent = operandArray[0] + ",," + operandArray[1] + ",ListViewDeleteX,,";
                                break;
                            case "ListViewScrollList":
                                // Same layout as ListViewDeleteX: the number travels in field 2
                                // and the handler in PicocParse reads it from there.
                                commandToSent = operandArray[0] + ",," + operandArray[1] + ",ListViewScrollList,,";
                                break;
                        }

                    }
                    else if (operandArray.Length == 3 && operandArray[0] != "")
                    {
                        // Only the property name is upper-cased, with the invariant culture so the
                        // result does not depend on the machine's language; "text" and "Text" both
                        // become TEXT while the value operand keeps its case.
                        operandArray[1] = operandArray[1].ToUpper(CultureInfo.InvariantCulture);
                        switch (operation)
                        {
                            case "ButtonSet":
                            case "BtnS":
                                // Three-operand calls keep name, property and value as fields 0 to
                                // 2 and append the canonical operation, so BtnS("b1", "vis", "0")
                                // gives b1,VIS,0,ButtonSet,, after the upper-casing above.
                                commandToSent = String.Join(",", operandArray) + ",ButtonSet,,";
                                break;
                            case "BtnG":
                            case "ButtonGet":
                                // Gets need the same three operands to reach this branch, even
                                // though PicocParse ignores field 2 for reads; a two-operand
                                // ButtonGet falls into the two-operand switch, has no case there
                                // and does nothing.
                                commandToSent = String.Join(",", operandArray) + ",ButtonGet,,";
                                break;
                            case "TimerSet":
                            case "TmrS":
                                // TmrS is the short form of TimerSet; the property in field 1 is
                                // ENABLE or INTERVAL and the value in field 2.
                                commandToSent = String.Join(",", operandArray) + ",TimerSet,,";
                                break;

                            case "GaugeSet":
                            case "GgS":
                                // GgS is the short form; both spellings send GaugeSet, the name
                                // the gauge handler in PicocParse compares.
                                commandToSent = String.Join(",", operandArray) + ",GaugeSet,,";
                                break;
                            case "GaugeGet":
                                commandToSent = String.Join(",", operandArray) + ",GaugeGet,,";
                                break;
                            case "SliderSet":
                            case "SlS":
                                // SlS and SliderSet map to one operation, as SlGet and SliderGet
                                // do below.
                                commandToSent = String.Join(",", operandArray) + ",SliderSet,,";
                                break;
                            case "SliderGet":
                            case "SlGet":
                                commandToSent = String.Join(",", operandArray) + ",SliderGet,,";
                                break;
                            case "LabelSet":
                            case "LblS":
                                // LblS and LabelSet become one operation; PicocParse applies it to
                                // Labels and to LabelBox entries with a matching name on any
                                // screen.
                                commandToSent = String.Join(",", operandArray) + ",LabelSet,,";
                                break;
                            case "LGet":
                            case "LabelGet":
                                commandToSent = String.Join(",", operandArray) + ",LabelGet,,";
                                break;
                            case "ListViewGet":
                                // Operations without a short form keep their own spelling in field
                                // 3, so the case label and the handler name in PicocParse must
                                // match exactly.
                                commandToSent = String.Join(",", operandArray) + "," + operation + ",,";
                                break;
                            case "ListViewSet":
                                // ListViewSet carries a property such as INSERT, LEFT, TOP or
                                // VISIBLE in field 1, already upper-cased here, and its argument
                                // in field 2.
                                commandToSent = String.Join(",", operandArray) + "," + operation + ",,";
                                break;
                            case "ToggleSet":
                                commandToSent = String.Join(",", operandArray) + "," + operation + ",,";
                                break;
                            case "ToggleGet":
                                commandToSent = String.Join(",", operandArray) + "," + operation + ",,";
                                break;
                            case "ImageSet":
                            case "ImS":
                                // ImS and ImG are the short forms for the image setter and getter.
                                commandToSent = String.Join(",", operandArray) + ",ImageSet,,";
                                break;
                            case "ImageGet":
                            case "ImG":
                                commandToSent = String.Join(",", operandArray) + ",ImageGet,,";
                                break;
                            case "ShapeSet":
                                commandToSent = String.Join(",", operandArray) + "," + operation + ",,";
                                break;
                            case "ShapeGet":
                                commandToSent = String.Join(",", operandArray) + "," + operation + ",,";
                                break;
                            case "ProgressBarSet":
                            case "PbS":
                                // PbS is the short form of ProgressBarSet; the numeric
                                // ProgressBarSeti in the two-operand switch builds the same record
                                // with VALUE filled in.
                                commandToSent = String.Join(",", operandArray) + ",ProgressBarSet,,";
                                break;
                            case "ProgressBarGet":
                                commandToSent = String.Join(",", operandArray) + "," + operation + ",,";
                                break;
                            case "dateSet":
                                commandToSent = String.Join(",", operandArray) + "," + operation + ",,";
                                break;
                            case "ListWheelGet":
                                commandToSent = String.Join(",", operandArray) + "," + operation + ",,";
                                break;
                            case "ListWheelSet":
                                commandToSent = String.Join(",", operandArray) + "," + operation + ",,";
                                break;
                            case "GRAPH_AddValue":
                            case "GAddValue":
                                // GAddValue is the short form; the line index travels in field 1
                                // and the sample in field 2, which PicocParse adds to the graph's
                                // offset before plotting.
                                commandToSent = String.Join(",", operandArray) + ",GRAPH_AddValue,,";
                                break;
                            case "GRAPH_SetLineVis":
                                commandToSent = String.Join(",", operandArray) + "," + operation + ",,";
                                break;

                            case "GraphSet":
                                // GraphSet and GraphGet carry LEFT, TOP, VISIBLE or a LINEn_COLOR
                                // property in field 1.
                                commandToSent = String.Join(",", operandArray) + "," + operation + ",,";
                                break;
                            case "GraphGet":
                                commandToSent = String.Join(",", operandArray) + "," + operation + ",,";
                                break;

                        }

                    }
                    else if (operandArray.Length == 4 && operandArray[0] != "")
                    {
                        // Four operands carry a cell position and a text: the two position numbers
                        // stay in fields 1 and 2 and the text moves to field 4, after the
                        // operation name.
                        switch (operation)
                        {

                            case "ListViewSetXY":
                                // ListViewSetXY("lv", 2, 3, "x") becomes lv,2,3,ListViewSetXY,x,
                                // so the cell text ends up at index 4 when split.
                                commandToSent = operandArray[0] + "," + operandArray[1] + "," + operandArray[2] + "," + operation + "," + operandArray[3] + ",";
                                break;
                            case "ListViewGetXY":
                                // The read form writes the literal null into field 4; the getter
                                // in PicocParse reads only fields 1 and 2.
                                commandToSent = operandArray[0] + "," + operandArray[1] + "," + operandArray[2] + "," + operation + ",null,";
                                break;
                        }
                    }
                    else
                    {
                        // Five or more operands, or an empty first operand, are joined unchanged
                        // with the operation appended, so the operation reaches field 3 only when
                        // exactly three operands were given; for other counts field 3 holds an
                        // operand or is empty.
                        commandToSent = String.Join(",", operandArray) + "," + operation + ",,";
                    }
                    // Each call overwrites result; earlier calls still change shared state, but
                    // only the last call's return value reaches the caller.
                    result = PicocParse(commandToSent);

                }
                // Cuts data just past the matched call so the next pass searches only the
                // remaining text; any text in front of or between calls is skipped without effect.
                data = data.Substring(m.Index + m.Length);
            }


            return result;

        }


        /// <summary>
        /// Applies one comma record: field 0 names the target, field 1 the property, field 2 the
        /// value, field 3 the operation and field 4 an optional extra. Get operations return the
        /// value as text; set operations, unmatched names and short records return null, while
        /// DrawScreen and the Modbus writes return 1 or 0. Property names are compared exactly, so
        /// they must arrive upper case as CommandParse makes them.
        /// </summary>
        public static string PicocParse(string data)
        {
            // A record built by CommandParse always splits into at least six fields, because it
            // ends with one or two commas; records from other callers need only four fields to get
            // past the check below.
            string[] splitData = data.Split(',');
            // A new ModbusMaster is created inside each Modbus branch; nothing is kept between
            // calls.
            ModbusMaster modbusMasterClient;

            // Protects the field 3 lookups below; an empty or short record, such as the fallback
            // from CommandParse, stops here with null.
            if (splitData.Length < 4)
            {
                return null;
            }

            // Selects the first non-null screen whose Name equals field 0. An unknown name leaves
            // CurrenvelroLia unchanged.
            if ("ChangeScreenSet" == splitData[3])
            {
                for (int ii = 0; ii < SC.screens.Length; ii++)
                {
                    if (SC.screens[ii] == null)
                    {
                        continue;
                    }
                    if (SC.screens[ii].Name == splitData[0])
                    {
                        // Later operations that act on the current screen read this index, among
                        // them DrawScreen and the get-time checks that compare the same slot on
                        // the current screen.
                        SC.CurrenvelroLia = ii;
                        break;
                    }
                }

                // Returns null whether or not a screen matched, so the caller cannot tell a
                // successful switch from an unknown name.
                return null;
            }
            else if ("TimerSet" == splitData[3])
            {
                // Every matching timer is updated, not only the first: neither loop breaks, so
                // timers sharing a name on several screens and in the global list all change
                // together.
                for (int ii = 0; ii < SC.screens.Length; ii++)
                {
                    if (SC.screens[ii] == null)
                    {
                        continue;
                    }

                    // Each screen is checked up to its TimersCount, and null timer slots are
                    // skipped before the name is read.
                    for (int jj = 0; jj < SC.screens[ii].TimersCount; jj++)
                    {
                        if (SC.screens[ii].Timers[jj] != null && SC.screens[ii].Timers[jj].Name == splitData[0])
                        {
                            // Field 1 goes through utils.ConvertToEnglishUpperCase before the
                            // keyword compare, so a lower-case property from a caller other than
                            // CommandParse still reaches ENABLE or INTERVAL.
                            splitData[1] = utils.ConvertToEnglishUpperCase(splitData[1]);
                            if (splitData[1] == "ENABLE")
                            {
                                splitData[2] = utils.ConvertToEnglishUpperCase(splitData[2]);
                                // Enable is stored as the string 1 or 0; the value is upper-cased
                                // the same way, so true, TRUE, 1, false, FALSE and 0 all work and
                                // any other value leaves Enable unchanged.
                                if (splitData[2] == "TRUE") SC.screens[ii].Timers[jj].Enable = "1";
                                else if (splitData[2] == "FALSE") SC.screens[ii].Timers[jj].Enable = "0";
                                else if (splitData[2] == "1") SC.screens[ii].Timers[jj].Enable = "1";
                                else if (splitData[2] == "0") SC.screens[ii].Timers[jj].Enable = "0";
                            }
                            else if (splitData[1] == "INTERVAL")
                            {
                                // Convert.ToInt32 throws a FormatException on non-numeric text
                                // such as 5s, and that exception leaves this method; there is no
                                // range check, so 0 or negative intervals are stored as given.
                                SC.screens[ii].Timers[jj].Interval = Convert.ToInt32(splitData[2]);
                            }

                        }
                    }

                }
                // Global timers are searched after the per-screen ones with the same rules; null
                // slots in GlobalTimers are skipped.
                for (int jj = 0; jj < SC.GlobalTimers.Length; jj++)
                {
                    if (SC.GlobalTimers[jj] == null)
                    {
                        continue;
                    }
                    if (SC.GlobalTimers[jj].Name == splitData[0])
                    {
                        splitData[1] = utils.ConvertToEnglishUpperCase(splitData[1]);
                        if (splitData[1] == "ENABLE")
                        {
                            splitData[2] = utils.ConvertToEnglishUpperCase(splitData[2]);
                            if (splitData[2] == "TRUE") SC.GlobalTimers[jj].Enable = "1";
                            else if (splitData[2] == "FALSE") SC.GlobalTimers[jj].Enable = "0";
                            else if (splitData[2] == "1") SC.GlobalTimers[jj].Enable = "1";
                            else if (splitData[2] == "0") SC.GlobalTimers[jj].Enable = "0";
                        }
                        else if (splitData[1] == "INTERVAL")
                        {
                            SC.GlobalTimers[jj].Interval = Convert.ToInt32(splitData[2]);
                        }

                    }

                }
                // TimerSet returns null whether or not any timer matched.
                return null;
            }
            else if ("KeypadAlpha" == splitData[3])
            {
                // The name field is placed in SC.KeypadAlpha before the dialog opens and the
                // method returns whatever that field holds once the dialog closes; if nothing
                // replaces it, the caller gets its own field 0 back.
                SC.KeypadAlpha = splitData[0];
                KeypadForm keypadForm = new KeypadForm();
                // ShowDialog blocks the calling thread until the keypad form closes, so the
                // command only completes after the user has finished with it.
                keypadForm.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here explicitly to release its window resources.
                keypadForm.Dispose();
                return SC.KeypadAlpha;

            }
            else if ("KeypadNum" == splitData[3])
            {
                // The numeric keypad uses the same SC.KeypadAlpha field as the alphabetic one,
                // both to receive the starting value and to hand back the result.
                SC.KeypadAlpha = splitData[0];
                NumericKeypadForm NumkeypadForm = new NumericKeypadForm();
                NumkeypadForm.ShowDialog();
                NumkeypadForm.Dispose();
                return SC.KeypadAlpha;

            }
            else if ("ReadCoils" == splitData[3])
            {
                modbusMasterClient = new ModbusMaster();
                // Field 0 is cast to byte and fields 1 and 4 to ushort; Convert.ToInt32 throws on
                // non-numeric text, and a short record with no field 4 throws on the index. Only
                // the first byte of the reply is returned, as a decimal string, so a first byte of
                // 5 gives 5.
                byte[] b = modbusMasterClient.ReadCoils((byte)Convert.ToInt32(splitData[0]), (ushort)Convert.ToInt32(splitData[1]), (ushort)Convert.ToInt32(splitData[4]));
                return b[0].ToString();
            }
            else if ("ReadHoldingRegisters" == splitData[3])
            {

                modbusMasterClient = new ModbusMaster();
                ushort[] reg = modbusMasterClient.ReadHoldingRegisters((byte)Convert.ToInt32(splitData[0]), (ushort)Convert.ToInt32(splitData[1]), (ushort)Convert.ToInt32(splitData[4]));
                // All register values are returned joined by commas, so a reply of 10 and 20 gives
                // 10,20; the caller has to split it again.
                return string.Join(",", reg);


            }
            else if ("WriteSingleCoil" == splitData[3])
            {

                modbusMasterClient = new ModbusMaster();
                // The bool result from the write is reported as the text 1 for true and 0 for
                // false.
                bool result = modbusMasterClient.WriteSingleCoil((byte)Convert.ToInt32(splitData[0]), (ushort)Convert.ToInt32(splitData[1]), (ushort)Convert.ToInt32(splitData[4]));
                if (result)
                {
                    return "1";
                }
                else
                {
                    return "0";
                }

            }
            else if ("WriteSingleRegister" == splitData[3])
            {

                modbusMasterClient = new ModbusMaster();
                // Same field layout as WriteSingleCoil, with field 4 taken as the ushort value to
                // write.
                bool result = modbusMasterClient.WriteSingleRegister((byte)Convert.ToInt32(splitData[0]), (ushort)Convert.ToInt32(splitData[1]), (ushort)Convert.ToInt32(splitData[4]));
                if (result)
                {
                    return "1";
                }
                else
                {
                    return "0";
                }

            }
            else if ("WriteMultipleCoils" == splitData[3])
            {

                modbusMasterClient = new ModbusMaster();
                // Here field 4 is cast to byte rather than ushort, so only its low eight bits
                // reach the call; the result is again reported as 1 or 0.
                bool result = modbusMasterClient.WriteMultipleCoils((byte)Convert.ToInt32(splitData[0]), (ushort)Convert.ToInt32(splitData[1]), (byte)Convert.ToInt32(splitData[4]));
                if (result)
                {
                    return "1";
                }
                else
                {
                    return "0";
                }
            }
            else if ("DrawScreen" == splitData[3])
            {
                // Every child of the current screen's workSpace is invalidated, then the workspace
                // itself; Update then paints the invalid regions straight away instead of waiting
                // for the message loop. This runs on the calling thread and uses CurrenvelroLia as
                // set by ChangeScreenSet.
                foreach (Control control in SC.screens[SC.CurrenvelroLia].workSpace.Controls)
                {
                    control.Invalidate();
                }
                SC.screens[SC.CurrenvelroLia].workSpace.Invalidate();
                SC.screens[SC.CurrenvelroLia].workSpace.Update();

                // DrawScreen always returns 1 once the repaint has run.
                return "1";
            }
            else if ("uartDataGet" == splitData[3])
            {
                // Returns the buffered UART text prefixed by its length and a comma, so abc
                // becomes 3,abc, then empties the buffer so each received text is handed out once;
                // a null or empty buffer gives null.
                if (SC.UartData != null)
                {
                    if (SC.UartData.Length > 0)
                    {
                        string uartResult = SC.UartData.Length + "," + SC.UartData;
                        // The buffer is reset to an empty string, which the length check treats
                        // the same as no data on the next call.
                        SC.UartData = "";
                        return uartResult;
                    }
                    else
                    {
                        return null;
                    }

                }
                else
                {
                    return null;
                }
            }
            // From here on field 3 names a control or variable operation. Screen slots are walked
            // in order and each control list is scanned by Name, so a name found on several
            // screens is set on all of them, while a get returns from the first match whose
            // property is recognised.
            for (int ii = 0; ii < SC.screens.Length; ii++)
            {
                // A null screen slot skips the control lists, but the global variable search
                // further down still runs for that pass of the loop.
                if (SC.screens[ii] != null)
                {
                    // Entries below ButtonsCount are read without a null check, so every slot up
                    // to that count must hold a button.
                    for (int jj = 0; jj < SC.screens[ii].ButtonsCount; jj++)
                    {
                        {
                            if (SC.screens[ii].Buttons[jj].Name == splitData[0])
                            {


                                if ("ButtonSet" == splitData[3])
                                {
                                    // TEXT and CAPTION are synonyms; LEFT, TOP, WIDTH and HEIGHT
                                    // only change model fields and set no property of btn, which
                                    // receives only the repaint requested at the end of this
                                    // branch.
                                    if (splitData[1] == "TEXT" || splitData[1] == "CAPTION") SC.screens[ii].Buttons[jj].Caption = splitData[2];
                                    else if (splitData[1] == "LEFT") SC.screens[ii].Buttons[jj].Left = Convert.ToInt32(splitData[2]);
                                    else if (splitData[1] == "TOP") SC.screens[ii].Buttons[jj].Top = Convert.ToInt32(splitData[2]);
                                    else if (splitData[1] == "VISIBLE" || splitData[1] == "VIS")
                                    {
                                        // The value is upper-cased first, so true, True and TRUE
                                        // all work, as do 1 and 0; anything else leaves Visible
                                        // unchanged but the current value is still reapplied to
                                        // the control.
                                        splitData[2] = utils.ConvertToEnglishUpperCase(splitData[2]);
                                        if (splitData[2] == "TRUE") SC.screens[ii].Buttons[jj].Visible = 1;
                                        else if (splitData[2] == "FALSE") SC.screens[ii].Buttons[jj].Visible = 0;
                                        else if (splitData[2] == "1") SC.screens[ii].Buttons[jj].Visible = 1;
                                        else if (splitData[2] == "0") SC.screens[ii].Buttons[jj].Visible = 0;


                                        // Control properties have to be set on the thread that
                                        // owns the control; when the caller is on another thread
                                        // the write is sent through Invoke, which runs it on that
                                        // thread and waits until it has finished.
                                        if (SC.screens[ii].Buttons[jj].btn.InvokeRequired)
                                        {
                                            SC.screens[ii].Buttons[jj].btn.Invoke(new MethodInvoker(delegate
                                            {
                                                SC.screens[ii].Buttons[jj].btn.Visible = SC.screens[ii].Buttons[jj].Visible == 1;
                                            }));
                                        }
                                        else
                                        {
                                            SC.screens[ii].Buttons[jj].btn.Visible = SC.screens[ii].Buttons[jj].Visible == 1;
                                        }


                                    }
                                    else if (splitData[1] == "ACTIVE")
                                    {
                                        // ACTIVE accepts the same four spellings as VISIBLE but
                                        // only changes the model's ActiveObject; no control
                                        // property is touched.
                                        splitData[2] = utils.ConvertToEnglishUpperCase(splitData[2]);
                                        if (splitData[2] == "TRUE") SC.screens[ii].Buttons[jj].ActiveObject = 1;
                                        else if (splitData[2] == "FALSE") SC.screens[ii].Buttons[jj].ActiveObject = 0;
                                        else if (splitData[2] == "1") SC.screens[ii].Buttons[jj].ActiveObject = 1;
                                        else if (splitData[2] == "0") SC.screens[ii].Buttons[jj].ActiveObject = 0;
                                    }
                                    else if (splitData[1] == "WIDTH") SC.screens[ii].Buttons[jj].Width = Convert.ToInt32(splitData[2]);
                                    else if (splitData[1] == "HEIGHT") SC.screens[ii].Buttons[jj].Height = Convert.ToInt32(splitData[2]);
                                    else if (splitData[1] == "COLOR")
                                    {
                                        // A leading # selects hexadecimal, so #FF8000 parses to
                                        // 16744448; anything else is read as a decimal integer. An
                                        // empty value throws on the first-character index and
                                        // invalid digits make int.Parse throw.
                                        if (splitData[2][0] == '#')
                                        {
                                            string hexValue = splitData[2].Substring(1);
                                            int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                            SC.screens[ii].Buttons[jj].Color = colorHandle;
                                        }
                                        else
                                        {
                                            int colorHandle = int.Parse(splitData[2]);
                                            SC.screens[ii].Buttons[jj].Color = colorHandle;
                                        }
                                    }
                                    else if (splitData[1] == "COLORTO")
                                    {
                                        // COLORTO follows the same hex-or-decimal rule and stores
                                        // into ColorTo.
                                        if (splitData[2][0] == '#')
                                        {
                                            string hexValue = splitData[2].Substring(1);
                                            int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                            SC.screens[ii].Buttons[jj].ColorTo = colorHandle;
                                        }
                                        else
                                        {
                                            int colorHandle = int.Parse(splitData[2]);
                                            SC.screens[ii].Buttons[jj].ColorTo = colorHandle;
                                        }
                                    }
                                    else if (splitData[1] == "PRESS_COLOR")
                                    {
                                        // PRESS_COLOR and PRESS_COLORTO store the colours used
                                        // while pressed, parsed the same way as COLOR.
                                        if (splitData[2][0] == '#')
                                        {
                                            string hexValue = splitData[2].Substring(1);
                                            int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                            SC.screens[ii].Buttons[jj].PressColor = colorHandle;
                                        }
                                        else
                                        {
                                            int colorHandle = int.Parse(splitData[2]);
                                            SC.screens[ii].Buttons[jj].PressColor = colorHandle;
                                        }
                                    }
                                    else if (splitData[1] == "PRESS_COLORTO")
                                    {
                                        if (splitData[2][0] == '#')
                                        {
                                            string hexValue = splitData[2].Substring(1);
                                            int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                            SC.screens[ii].Buttons[jj].PressColorTo = colorHandle;
                                        }
                                        else
                                        {
                                            int colorHandle = int.Parse(splitData[2]);
                                            SC.screens[ii].Buttons[jj].PressColorTo = colorHandle;
                                        }
                                    }
                                    else if (splitData[1] == "PEN_WIDTH") SC.screens[ii].Buttons[jj].PenWidth = Convert.ToInt32(splitData[2]);
                                    else if (splitData[1] == "PEN_COLOR")
                                    {
                                        // PEN_COLOR uses the same parsing; PEN_WIDTH above is
                                        // taken as a plain integer with no range limit.
                                        if (splitData[2][0] == '#')
                                        {
                                            string hexValue = splitData[2].Substring(1);
                                            int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                            SC.screens[ii].Buttons[jj].PenColor = colorHandle;
                                        }
                                        else
                                        {
                                            int colorHandle = int.Parse(splitData[2]);
                                            SC.screens[ii].Buttons[jj].PenColor = colorHandle;
                                        }

                                    }
                                    else if (splitData[1] == "FONTSIZE" || splitData[1] == "FONT_SIZE")
                                    {
                                        // The font size is clamped to the range 4 to 130, so 2
                                        // becomes 4 and 200 becomes 130, and the clamped value is
                                        // stored as FontHandle.
                                        int fontsize = Convert.ToInt32(splitData[2]);
                                        if (fontsize < 4) fontsize = 4;
                                        else if (fontsize > 130) fontsize = 130;
                                        SC.screens[ii].Buttons[jj].FontHandle = fontsize;
                                    }
                                    else if (splitData[1] == "FONTNAME") SC.screens[ii].Buttons[jj].FontName = splitData[2];
                                    else if (splitData[1] == "FONT_COLOR")
                                    {
                                        // FONT_COLOR is parsed the same way as COLOR and stored in
                                        // FontColor; FONTNAME above is stored as given.
                                        if (splitData[2][0] == '#')
                                        {
                                            string hexValue = splitData[2].Substring(1);
                                            int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                            SC.screens[ii].Buttons[jj].FontColor = colorHandle;
                                        }
                                        else
                                        {
                                            int colorHandle = int.Parse(splitData[2]);
                                            SC.screens[ii].Buttons[jj].FontColor = colorHandle;
                                        }
                                    }
                                    else if (splitData[1] == "GRADIENT") SC.screens[ii].Buttons[jj].Gradient = Convert.ToInt32(splitData[2]);
                                    else if (splitData[1] == "PUSHPULL") SC.screens[ii].Buttons[jj].PushPullState = Convert.ToInt32(splitData[2]);
                                    // This Invalidate runs on the calling thread; the block after
                                    // the set and get branches then requests another repaint,
                                    // through Invoke when the caller is on another thread.
                                    SC.screens[ii].Buttons[jj].btn.Invalidate();
                                    /*****************************ButtonSet*****************************************/
                                }
                                else if ("ButtonGet" == splitData[3])
                                {
                                    /*****************************ButtonGet*****************************************/

                                    int updateCurScreen = 0;

                                    // Reads only proceed when the current screen's button at the
                                    // same index has the requested name, or when the found button
                                    // is Static; otherwise null is returned at once, ending the
                                    // whole search. For example, b1 at index 2 of screen 3 is read
                                    // while screen 0 is current only if screen 0's Buttons[2] is
                                    // also named b1 or b1.Static is non-zero.
                                    if (SC.screens[SC.CurrenvelroLia].Buttons[jj] != null)
                                    {
                                        if (SC.screens[SC.CurrenvelroLia].Buttons[jj].Name == splitData[0])
                                        {
                                            updateCurScreen = 1;
                                        }
                                    }
                                    if (updateCurScreen == 0)
                                    {
                                        if (SC.screens[ii].Buttons[jj].Static == 0)
                                        {
                                            return null;
                                        }
                                    }
                                    if (splitData[1] == "TEXT" || splitData[1] == "CAPTION")
                                    {
                                        // In Mode 1 the caption is also sent through
                                        // SC.serialManager as a frame of one header byte, the
                                        // caption's ASCII bytes and two trailing bytes, before the
                                        // same caption is returned to the caller.
                                        if (SC.Mode == 1)
                                        {
                                            byte header = 0x01; // Example header
                                            string stringData = SC.screens[ii].Buttons[jj].Caption;
                                            byte footerByte1 = 0x7E;
                                            byte footerByte2 = 0x6F;


                                            // Encoding.ASCII replaces each non-ASCII character
                                            // with a question mark, so accented captions go out
                                            // altered while the returned string is unchanged.
                                            byte[] message = utils.CombineBytes(new byte[] { header }, Encoding.ASCII.GetBytes(stringData), new byte[] { footerByte1, footerByte2 });

                                            SC.serialManager.SendDataBytes(message);
                                        }
                                        // The caption is returned as stored; a get with a property
                                        // not listed below falls past these branches to the
                                        // repaint and the search continues with the next entries.
                                        return SC.screens[ii].Buttons[jj].Caption;
                                    }
                                    else if (splitData[1] == "VISIBLE" || splitData[1] == "VIS")
                                    {
                                        // Visible and ActiveObject are returned as their stored
                                        // numbers, such as 1 or 0, not as TRUE or FALSE.
                                        return SC.screens[ii].Buttons[jj].Visible.ToString();
                                    }
                                    else if (splitData[1] == "ACTIVE")
                                    {
                                        return SC.screens[ii].Buttons[jj].ActiveObject.ToString();
                                    }
                                    else if (splitData[1] == "LEFT")
                                    {
                                        // Position and size are returned from the model fields,
                                        // which ButtonSet writes directly.
                                        return SC.screens[ii].Buttons[jj].Left.ToString();
                                    }
                                    else if (splitData[1] == "TOP")
                                    {
                                        return SC.screens[ii].Buttons[jj].Top.ToString();

                                    }
                                    else if (splitData[1] == "WIDTH")
                                    {
                                        return SC.screens[ii].Buttons[jj].Width.ToString();
                                    }
                                    else if (splitData[1] == "HEIGHT")
                                    {
                                        return SC.screens[ii].Buttons[jj].Height.ToString();
                                    }
                                    else if (splitData[1] == "COLOR")
                                    {
                                        // Colours are returned as decimal integers, so a colour
                                        // set as #FF0000 reads back as 16711680.
                                        return SC.screens[ii].Buttons[jj].Color.ToString();
                                    }
                                    else if (splitData[1] == "COLORTO")
                                    {
                                        return SC.screens[ii].Buttons[jj].ColorTo.ToString();
                                    }
                                    else if (splitData[1] == "PRESS_COLOR")
                                    {
                                        return SC.screens[ii].Buttons[jj].PressColor.ToString();
                                    }
                                    else if (splitData[1] == "PRESS_COLORTO")
                                    {
                                        return SC.screens[ii].Buttons[jj].PressColorTo.ToString();
                                    }
                                    else if (splitData[1] == "PEN_WIDTH")
                                    {
                                        return SC.screens[ii].Buttons[jj].PenWidth.ToString();
                                    }
                                    else if (splitData[1] == "PEN_COLOR")
                                    {
                                        return SC.screens[ii].Buttons[jj].PenColor.ToString();
                                    }
                                    else if (splitData[1] == "FONTSIZE" || splitData[1] == "FONT_SIZE")
                                    {

                                        // FONTSIZE and FONT_SIZE report FontHandle, the clamped
                                        // size written by ButtonSet.
                                        return SC.screens[ii].Buttons[jj].FontHandle.ToString();
                                    }
                                    else if (splitData[1] == "FONTNAME")
                                    {
                                        return SC.screens[ii].Buttons[jj].FontName.ToString();

                                    }
                                    else if (splitData[1] == "FONT_COLOR")
                                    {
                                        return SC.screens[ii].Buttons[jj].FontColor.ToString();
                                    }
                                    else if (splitData[1] == "GRADIENT") return SC.screens[ii].Buttons[jj].Gradient.ToString();
                                    else if (splitData[1] == "PUSHPULL") return SC.screens[ii].Buttons[jj].PushPullState.ToString();
                                }
                                // Reached after any matching ButtonSet, or a ButtonGet whose
                                // property was not listed; the repaint goes through Invoke when
                                // the caller is on another thread.
                                if (SC.screens[ii].Buttons[jj].btn.InvokeRequired)
                                {
                                    SC.screens[ii].Buttons[jj].btn.Invoke(new MethodInvoker(delegate
                                    {
                                        SC.screens[ii].Buttons[jj].btn.Invalidate();
                                    }));
                                }
                                else
                                {
                                    SC.screens[ii].Buttons[jj].btn.Invalidate();
                                }
                            }
                        }
                    }


                    // Labels with a matching name are handled next; the same name may also exist
                    // in LabelBox, and LabelSet updates both lists within the same pass.
                    for (int jj = 0; jj < SC.screens[ii].LabelsCount; jj++)
                    {
                        /*****************************LabelSet*****************************************/
                        if (SC.screens[ii].Labels[jj].Name == splitData[0])
                        {
                            if ("LabelSet" == splitData[3])
                            {
                                if (splitData[1] == "TEXT" || splitData[1] == "CAPTION")
                                {
                                    // The model caption is stored first; the on-screen text and
                                    // size follow, both inside one Invoke when the call comes from
                                    // another thread.
                                    SC.screens[ii].Labels[jj].Caption = splitData[2];

                                    if (SC.screens[ii].Labels[jj].obj.InvokeRequired)
                                    {
                                        // A Form1 instance is created here to call GetTextSize,
                                        // which measures the caption at the label's FontHandle
                                        // size using the screen and label indices; it is disposed
                                        // once the size has been applied.
                                        Form1 f1 = new Form1();

                                        // The measurement runs on the calling thread before
                                        // Invoke, and the resulting size is captured by the
                                        // delegate that runs on the owning thread.
                                        SizeF labelSize = f1.GetTextSize(SC.screens[ii].Labels[jj].Caption, SC.screens[ii].Labels[jj].FontHandle, ii, jj);

                                        SC.screens[ii].Labels[jj].obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].Labels[jj].obj.Text = splitData[2];
                                            // The width gets 20 percent extra and the height is
                                            // kept, truncated to whole pixels: a measurement of
                                            // 100 by 20 gives a label of 120 by 20.
                                            SC.screens[ii].Labels[jj].obj.Size = new Size((int)(labelSize.Width * 1.2), (int)labelSize.Height);
                                        }));

                                        // Invoke has returned by this point, so the delegate has
                                        // already used the measured size and the form can be
                                        // released.
                                        f1.Dispose();
                                        f1 = null;

                                    }
                                    else
                                    {
                                        Form1 f1 = new Form1();

                                        SizeF labelSize = f1.GetTextSize(SC.screens[ii].Labels[jj].Caption, SC.screens[ii].Labels[jj].FontHandle, ii, jj);
                                        // On the owning thread the same sizing rule applies, with
                                        // the size set before the text.
                                        SC.screens[ii].Labels[jj].obj.Size = new Size((int)(labelSize.Width * 1.2), (int)labelSize.Height);

                                        SC.screens[ii].Labels[jj].obj.Text = splitData[2];

                                        f1.Dispose();
                                        f1 = null;
                                    }

                                }
                                else if (splitData[1] == "VISIBLE" || splitData[1] == "VIS")
                                {
                                    // As for buttons, the value is upper-cased before comparison,
                                    // and the result is applied to the control through Invoke when
                                    // needed.
                                    splitData[2] = utils.ConvertToEnglishUpperCase(splitData[2]);
                                    if (splitData[2] == "TRUE") SC.screens[ii].Labels[jj].Visible = 1;
                                    else if (splitData[2] == "FALSE") SC.screens[ii].Labels[jj].Visible = 0;
                                    else if (splitData[2] == "1") SC.screens[ii].Labels[jj].Visible = 1;
                                    else if (splitData[2] == "0") SC.screens[ii].Labels[jj].Visible = 0;

                                    if (SC.screens[ii].Labels[jj].obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Labels[jj].obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].Labels[jj].obj.Visible = SC.screens[ii].Labels[jj].Visible == 1;
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Labels[jj].obj.Visible = SC.screens[ii].Labels[jj].Visible == 1;
                                    }
                                }
                                else if (splitData[1] == "ACTIVE")
                                {
                                    // Unlike VISIBLE, the value is not upper-cased here, so
                                    // lower-case true is ignored and ActiveObject keeps its old
                                    // value; only TRUE, FALSE, 1 and 0 change it.
                                    if (splitData[2] == "TRUE") SC.screens[ii].Labels[jj].ActiveObject = 1;
                                    else if (splitData[2] == "FALSE") SC.screens[ii].Labels[jj].ActiveObject = 0;
                                    else if (splitData[2] == "1") SC.screens[ii].Labels[jj].ActiveObject = 1;
                                    else if (splitData[2] == "0") SC.screens[ii].Labels[jj].ActiveObject = 0;
                                }
                                else if (splitData[1] == "LEFT")
                                {
                                    // LEFT stores the new X and rebuilds Location from the stored
                                    // Left and Top, so the vertical position comes from the model
                                    // rather than from the control.
                                    SC.screens[ii].Labels[jj].Left = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].Labels[jj].obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Labels[jj].obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].Labels[jj].obj.Location = new Point(SC.screens[ii].Labels[jj].Left, SC.screens[ii].Labels[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Labels[jj].obj.Location = new Point(SC.screens[ii].Labels[jj].Left, SC.screens[ii].Labels[jj].Top);
                                    }
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    // TOP stores the new Y and, like LEFT, rebuilds the whole
                                    // Location from both stored coordinates.
                                    SC.screens[ii].Labels[jj].Top = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].Labels[jj].obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Labels[jj].obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].Labels[jj].obj.Location = new Point(SC.screens[ii].Labels[jj].Left, SC.screens[ii].Labels[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Labels[jj].obj.Location = new Point(SC.screens[ii].Labels[jj].Left, SC.screens[ii].Labels[jj].Top);
                                    }
                                }
                                else if (splitData[1] == "FONT_COLOR" || splitData[1] == "COLOR")
                                {
                                    // COLOR and FONT_COLOR both set the label's text colour,
                                    // parsed as hex after a # or as decimal otherwise.
                                    if (splitData[2][0] == '#')
                                    {
                                        string hexValue = splitData[2].Substring(1);
                                        int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                        SC.screens[ii].Labels[jj].FontColor = colorHandle;
                                    }
                                    else
                                    {
                                        int colorHandle = int.Parse(splitData[2]);
                                        SC.screens[ii].Labels[jj].FontColor = colorHandle;
                                    }
                                    if (SC.screens[ii].Labels[jj].obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Labels[jj].obj.Invoke(new MethodInvoker(delegate
                                        {
                                            // Color.FromArgb with one int takes alpha from the top
                                            // byte, which is 0 for six-digit hex; wrapping it in
                                            // FromArgb(255, ...) forces full opacity, so #FF0000
                                            // shows as solid red.
                                            SC.screens[ii].Labels[jj].obj.ForeColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].Labels[jj].FontColor)));
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Labels[jj].obj.ForeColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].Labels[jj].FontColor)));
                                    }
                                }

                                else if (splitData[1] == "FONTSIZE" || splitData[1] == "FONT_SIZE")
                                {
                                    // Clamped to 4 to 130 as for buttons, so 3 becomes 4, and
                                    // stored as FontHandle before the control is updated.
                                    int fontsize = int.Parse(splitData[2]);
                                    if (fontsize < 4) fontsize = 4;
                                    if (fontsize > 130) fontsize = 130;
                                    SC.screens[ii].Labels[jj].FontHandle = fontsize;
                                    if (SC.screens[ii].Labels[jj].obj.InvokeRequired)
                                    {


                                        SC.screens[ii].Labels[jj].obj.Invoke(new MethodInvoker(delegate
                                        {

                                            // The label font is always Roboto at the new size,
                                            // whatever FontName holds; the label is then
                                            // re-measured and sized to the exact text size,
                                            // without the 20 percent widening that TEXT applies.
                                            SC.screens[ii].Labels[jj].obj.Font = new Font("Roboto", SC.screens[ii].Labels[jj].FontHandle, FontStyle.Regular);
                                            var tempForm1 = new Form1();

                                            // Here the Form1 is created and used inside the
                                            // delegate, so the measurement happens on the owning
                                            // thread.
                                            var labelSize = tempForm1.GetTextSize(SC.screens[ii].Labels[jj].Caption, SC.screens[ii].Labels[jj].FontHandle, ii, jj);


                                            SC.screens[ii].Labels[jj].obj.Size = new Size((int)(labelSize.Width), (int)(labelSize.Height));

                                            tempForm1.Dispose();
                                            tempForm1 = null;
                                        }));
                                    }
                                    else
                                    {


                                        // When already on the owning thread the same font, measure
                                        // and resize steps run directly.
                                        SC.screens[ii].Labels[jj].obj.Font = new Font("Roboto", SC.screens[ii].Labels[jj].FontHandle, FontStyle.Regular);
                                        var tempForm1 = new Form1();

                                        var labelSize = tempForm1.GetTextSize(SC.screens[ii].Labels[jj].Caption, SC.screens[ii].Labels[jj].FontHandle, ii, jj);


                                        SC.screens[ii].Labels[jj].obj.Size = new Size((int)(labelSize.Width), (int)(labelSize.Height));

                                        tempForm1.Dispose();
                                        tempForm1 = null;
                                    }



                                }


                            }
                            /*****************************LabelSet*****************************************/

                            /*****************************LabelGet*****************************************/

                            else if ("LabelGet" == splitData[3])
                            {
                                // Same gate as ButtonGet: the current screen's label at index jj
                                // must carry this name, or the found label must be Static,
                                // otherwise the search ends with null.
                                int updateCurScreen = 0;

                                if (SC.screens[SC.CurrenvelroLia].Labels[jj] != null)
                                {
                                    if (SC.screens[SC.CurrenvelroLia].Labels[jj].Name == splitData[0])
                                    {
                                        updateCurScreen = 1;
                                    }
                                }
                                if (updateCurScreen == 0)
                                {
                                    if (SC.screens[ii].Labels[jj].Static == 0)
                                    {
                                        return null;
                                    }
                                }
                                if (splitData[1] == "TEXT" || splitData[1] == "CAPTION")
                                {
                                    // Mode 1 also sends the caption through the serial manager in
                                    // the same frame layout before returning it; other modes only
                                    // return it.
                                    if (SC.Mode == 1)
                                    {
                                        byte header = 0x01; // Example header
                                        string stringData = SC.screens[ii].Labels[jj].Caption;
                                        byte footerByte1 = 0x7E;
                                        byte footerByte2 = 0x6F;


                                        byte[] message = utils.CombineBytes(new byte[] { header }, Encoding.ASCII.GetBytes(stringData), new byte[] { footerByte1, footerByte2 });

                                        SC.serialManager.SendDataBytes(message);
                                    }
                                    return SC.screens[ii].Labels[jj].Caption;
                                }
                                else if (splitData[1] == "VISIBLE" || splitData[1] == "VIS")
                                {
                                    // Numeric properties are returned as stored; VISIBLE and VIS
                                    // are synonyms here as in LabelSet.
                                    return SC.screens[ii].Labels[jj].Visible.ToString();
                                }
                                else if (splitData[1] == "ACTIVE")
                                {
                                    return SC.screens[ii].Labels[jj].ActiveObject.ToString();
                                }
                                else if (splitData[1] == "LEFT")
                                {
                                    return SC.screens[ii].Labels[jj].Left.ToString();
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    return SC.screens[ii].Labels[jj].Top.ToString();
                                }

                                else if (splitData[1] == "COLOR")
                                {
                                    // COLOR and FONT_COLOR both report FontColor as a decimal
                                    // integer, such as 16711680 for a colour set as #FF0000.
                                    return SC.screens[ii].Labels[jj].FontColor.ToString();
                                }
                                else if (splitData[1] == "FONTSIZE" || splitData[1] == "FONT_SIZE")
                                {
                                    return SC.screens[ii].Labels[jj].FontHandle.ToString();
                                }
                                else if (splitData[1] == "FONTNAME")
                                {
                                    return SC.screens[ii].Labels[jj].FontName.ToString();

                                }
                                else if (splitData[1] == "FONT_COLOR")
                                {
                                    return SC.screens[ii].Labels[jj].FontColor.ToString();
                                }
                            }
                        }

                    }
                    // LabelBox entries answer to the same LabelSet and LabelGet operations as
                    // labels but keep their own list; entries below LabelBoxCount are read without
                    // a null check.
                    for (int jj = 0; jj < SC.screens[ii].LabelBoxCount; jj++)
                    {
                        if (SC.screens[ii].LabelBox[jj].Name == splitData[0])
                        {
                            if ("LabelSet" == splitData[3])
                            {
                                if (splitData[1] == "TEXT" || splitData[1] == "CAPTION")
                                {
                                    // Only the text changes; unlike Labels, the box is not
                                    // measured or resized.
                                    SC.screens[ii].LabelBox[jj].Caption = splitData[2];

                                    if (SC.screens[ii].LabelBox[jj].obj.InvokeRequired)
                                    {
                                        SC.screens[ii].LabelBox[jj].obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].LabelBox[jj].obj.Text = splitData[2];
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].LabelBox[jj].obj.Text = splitData[2];
                                    }
                                }
                                else if (splitData[1] == "VISIBLE" || splitData[1] == "VIS")
                                {
                                    // The value is upper-cased, so TRUE, true, 1 and their
                                    // opposites all work; other values leave Visible as it was.
                                    splitData[2] = utils.ConvertToEnglishUpperCase(splitData[2]);
                                    if (splitData[2] == "TRUE") SC.screens[ii].LabelBox[jj].Visible = 1;
                                    else if (splitData[2] == "FALSE") SC.screens[ii].LabelBox[jj].Visible = 0;
                                    else if (splitData[2] == "1") SC.screens[ii].LabelBox[jj].Visible = 1;
                                    else if (splitData[2] == "0") SC.screens[ii].LabelBox[jj].Visible = 0;
                                    if (SC.screens[ii].LabelBox[jj].obj.InvokeRequired)
                                    {
                                        SC.screens[ii].LabelBox[jj].obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].LabelBox[jj].obj.Visible = SC.screens[ii].LabelBox[jj].Visible == 1;
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].LabelBox[jj].obj.Visible = SC.screens[ii].LabelBox[jj].Visible == 1;
                                    }
                                }
                                else if (splitData[1] == "ACTIVE")
                                {
                                    // ACTIVE matches only the exact TRUE and FALSE or 1 and 0, as
                                    // for labels, because the value is not upper-cased here.
                                    if (splitData[2] == "TRUE") SC.screens[ii].LabelBox[jj].ActiveObject = 1;
                                    else if (splitData[2] == "FALSE") SC.screens[ii].LabelBox[jj].ActiveObject = 0;
                                    else if (splitData[2] == "1") SC.screens[ii].LabelBox[jj].ActiveObject = 1;
                                    else if (splitData[2] == "0") SC.screens[ii].LabelBox[jj].ActiveObject = 0;
                                }
                                else if (splitData[1] == "LEFT")
                                {
                                    // Position changes rebuild Location from both stored
                                    // coordinates, on the owning thread when needed.
                                    SC.screens[ii].LabelBox[jj].Left = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].LabelBox[jj].obj.InvokeRequired)
                                    {
                                        SC.screens[ii].LabelBox[jj].obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].LabelBox[jj].obj.Location = new Point(SC.screens[ii].LabelBox[jj].Left, SC.screens[ii].LabelBox[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].LabelBox[jj].obj.Location = new Point(SC.screens[ii].LabelBox[jj].Left, SC.screens[ii].LabelBox[jj].Top);
                                    }
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    SC.screens[ii].LabelBox[jj].Top = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].LabelBox[jj].obj.InvokeRequired)
                                    {
                                        SC.screens[ii].LabelBox[jj].obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].LabelBox[jj].obj.Location = new Point(SC.screens[ii].LabelBox[jj].Left, SC.screens[ii].LabelBox[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].LabelBox[jj].obj.Location = new Point(SC.screens[ii].LabelBox[jj].Left, SC.screens[ii].LabelBox[jj].Top);
                                    }
                                }
                                else if (splitData[1] == "FONT_COLOR" || splitData[1] == "COLOR")
                                {
                                    // COLOR and FONT_COLOR both set FontColor, which is then
                                    // applied with full opacity.
                                    if (splitData[2][0] == '#')
                                    {
                                        string hexValue = splitData[2].Substring(1);
                                        int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                        SC.screens[ii].LabelBox[jj].FontColor = colorHandle;
                                    }
                                    else
                                    {
                                        int colorHandle = int.Parse(splitData[2]);
                                        SC.screens[ii].LabelBox[jj].FontColor = colorHandle;
                                    }
                                    if (SC.screens[ii].LabelBox[jj].obj.InvokeRequired)
                                    {
                                        SC.screens[ii].LabelBox[jj].obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].LabelBox[jj].obj.ForeColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].LabelBox[jj].FontColor)));
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].LabelBox[jj].obj.ForeColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].LabelBox[jj].FontColor)));
                                    }
                                }
                                else if (splitData[1] == "FONTSIZE" || splitData[1] == "FONT_SIZE")
                                {
                                    // Clamped to 4 to 130 and applied as a Roboto font; the box is
                                    // not re-measured afterwards.
                                    int fontsize = int.Parse(splitData[2]);
                                    if (fontsize < 4) fontsize = 4;
                                    if (fontsize > 130) fontsize = 130;
                                    SC.screens[ii].LabelBox[jj].FontHandle = fontsize;
                                    if (SC.screens[ii].LabelBox[jj].obj.InvokeRequired)
                                    {
                                        SC.screens[ii].LabelBox[jj].obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].LabelBox[jj].obj.Font = new Font("Roboto", SC.screens[ii].LabelBox[jj].FontHandle, FontStyle.Regular);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].LabelBox[jj].obj.Font = new Font("Roboto", SC.screens[ii].LabelBox[jj].FontHandle, FontStyle.Regular);
                                    }
                                }
                            }
                            else if ("LabelGet" == splitData[3])
                            {
                                int updateCurScreen = 0;
                                // The current-screen lookup is wrapped in a try: if index jj is
                                // outside that screen's LabelBox list or the entry is null, the
                                // exception is swallowed and updateCurScreen stays 0, leaving only
                                // the Static check.
                                try
                                {
                                    if (SC.screens[SC.CurrenvelroLia].LabelBox[jj].Name != null)
                                    {
                                        if (SC.screens[SC.CurrenvelroLia].LabelBox[jj].Name == splitData[0])
                                        {
                                            updateCurScreen = 1;
                                        }
                                    }
                                }
                                catch (Exception)
                                {

                                }
                                // Without a matching current-screen entry, a box that is not
                                // Static ends the whole search with null.
                                if (updateCurScreen == 0)
                                {
                                    if (SC.screens[ii].LabelBox[jj].Static == 0)
                                    {
                                        return null;
                                    }
                                }
                                if (splitData[1] == "TEXT" || splitData[1] == "CAPTION")
                                {
                                    // The Mode 1 frame is built and sent as for labels before the
                                    // caption is returned.
                                    if (SC.Mode == 1)
                                    {
                                        byte header = 0x01; // Example header
                                        string stringData = SC.screens[ii].LabelBox[jj].Caption;
                                        byte footerByte1 = 0x7E;
                                        byte footerByte2 = 0x6F;


                                        byte[] message = utils.CombineBytes(new byte[] { header }, Encoding.ASCII.GetBytes(stringData), new byte[] { footerByte1, footerByte2 });

                                        SC.serialManager.SendDataBytes(message);
                                    }
                                    return SC.screens[ii].LabelBox[jj].Caption;
                                }
                                else if (splitData[1] == "VISIBLE" || splitData[1] == "VIS")
                                {
                                    return SC.screens[ii].LabelBox[jj].Visible.ToString();
                                }
                                else if (splitData[1] == "ACTIVE")
                                {
                                    return SC.screens[ii].LabelBox[jj].ActiveObject.ToString();
                                }
                                else if (splitData[1] == "LEFT")
                                {
                                    return SC.screens[ii].LabelBox[jj].Left.ToString();
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    return SC.screens[ii].LabelBox[jj].Top.ToString();
                                }
                                else if (splitData[1] == "COLOR")
                                {
                                    // COLOR and FONT_COLOR both report FontColor.
                                    return SC.screens[ii].LabelBox[jj].FontColor.ToString();

                                }
                                else if (splitData[1] == "FONTSIZE" || splitData[1] == "FONT_SIZE")
                                {
                                    return SC.screens[ii].LabelBox[jj].FontHandle.ToString();
                                }
                                else if (splitData[1] == "FONTNAME")
                                {
                                    return SC.screens[ii].LabelBox[jj].FontName.ToString();

                                }
                                else if (splitData[1] == "FONT_COLOR")
                                {
                                    return SC.screens[ii].LabelBox[jj].FontColor.ToString();
                                }
                            }
                        }
                    }
                    // Images are matched by Name; ImageSet moves, crops, shows or swaps them and
                    // ImageGet reads their model fields. Entries below ImagesCount are read
                    // without a null check.
                    for (int jj = 0; jj < SC.screens[ii].ImagesCount; jj++)
                    {
                        if (SC.screens[ii].Images[jj].Name == splitData[0])
                        {
                            if ("ImageSet" == splitData[3])
                            {
                                if (splitData[1] == "LEFT")
                                {
                                    // The model X is stored first and Location is rebuilt from
                                    // both stored coordinates.
                                    SC.screens[ii].Images[jj].Left = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].Images[jj].obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Images[jj].obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].Images[jj].obj.Location = new Point(SC.screens[ii].Images[jj].Left, SC.screens[ii].Images[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Images[jj].obj.Location = new Point(SC.screens[ii].Images[jj].Left, SC.screens[ii].Images[jj].Top);

                                    }
                                    //single press pointer search
                                    string imageNamePress = splitData[0] + "_press";
                                    // Every image with the companion name is moved, not only the
                                    // first, since the loop has no break.
                                    for (int i = 0; i < SC.screens[ii].ImagesCount; i++)
                                    {
                                        if (SC.screens[ii].Images[i].Name == imageNamePress)
                                        {
                                            SC.screens[ii].Images[i].Left = Convert.ToInt32(splitData[2]);
                                            if (SC.screens[ii].Images[i].obj.InvokeRequired)
                                            {
                                                SC.screens[ii].Images[i].obj.Invoke(new MethodInvoker(delegate
                                                {
                                                    SC.screens[ii].Images[i].obj.Location = new Point(SC.screens[ii].Images[i].Left, SC.screens[ii].Images[i].Top);
                                                }));
                                            }
                                            else
                                            {
                                                SC.screens[ii].Images[i].obj.Location = new Point(SC.screens[ii].Images[i].Left, SC.screens[ii].Images[i].Top);

                                            }
                                        }
                                    }
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    // TOP mirrors LEFT, including the move of any _press companion
                                    // on the same screen to the same Y.
                                    SC.screens[ii].Images[jj].Top = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].Images[jj].obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Images[jj].obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].Images[jj].obj.Location = new Point(SC.screens[ii].Images[jj].Left, SC.screens[ii].Images[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Images[jj].obj.Location = new Point(SC.screens[ii].Images[jj].Left, SC.screens[ii].Images[jj].Top);
                                    }
                                    //single press pointer search
                                    string imageNamePress = splitData[0] + "_press";
                                    for (int i = 0; i < SC.screens[ii].ImagesCount; i++)
                                    {
                                        if (SC.screens[ii].Images[i].Name == imageNamePress)
                                        {
                                            SC.screens[ii].Images[i].Top = Convert.ToInt32(splitData[2]);
                                            if (SC.screens[ii].Images[i].obj.InvokeRequired)
                                            {
                                                SC.screens[ii].Images[i].obj.Invoke(new MethodInvoker(delegate
                                                {
                                                    SC.screens[ii].Images[i].obj.Location = new Point(SC.screens[ii].Images[i].Left, SC.screens[ii].Images[i].Top);
                                                }));
                                            }
                                            else
                                            {
                                                SC.screens[ii].Images[i].obj.Location = new Point(SC.screens[ii].Images[i].Left, SC.screens[ii].Images[i].Top);

                                            }
                                        }
                                    }
                                }
                                else if (splitData[1] == "WIDTH")
                                {
                                    // Widths outside 1 to originalImage.Width return null before
                                    // anything changes, so an image can be cropped narrower but
                                    // never widened past its source: with a 200-pixel source, 250
                                    // is refused and 50 is kept.
                                    int width = Convert.ToInt32(splitData[2]);
                                    if (width < 1)
                                    {
                                        return null;
                                    }
                                    if (width > SC.screens[ii].Images[jj].originalImage.Width)
                                    {
                                        return null;
                                    }
                                    // The width is only stored once both bounds have passed.
                                    SC.screens[ii].Images[jj].Width = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].Images[jj].obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Images[jj].obj.Invoke(new MethodInvoker(delegate
                                        {
                                            Image originalImage = SC.screens[ii].Images[jj].originalImage;
                                            // The crop always starts at the top-left of the source
                                            // and uses the stored Height, so WIDTH 50 on a 200 by
                                            // 100 source keeps its left 50 by 100 pixels.
                                            Rectangle cropArea = new Rectangle(0, 0, SC.screens[ii].Images[jj].Width, SC.screens[ii].Images[jj].Height);
                                            // A new bitmap is made on each resize and the previous
                                            // one is replaced on the control and released, unless it
                                            // is the source picture itself.
                                            Bitmap croppedImage = new Bitmap(cropArea.Width, cropArea.Height);
                                            using (Graphics g = Graphics.FromImage(croppedImage))
                                            {
                                                // Source and destination rectangles have the same
                                                // size, so pixels are copied one to one without
                                                // scaling.
                                                g.DrawImage(originalImage, new Rectangle(0, 0, cropArea.Width, cropArea.Height), cropArea, GraphicsUnit.Pixel);
                                            }

                                            if (SC.screens[ii].Images[jj].obj.Image != originalImage) SC.screens[ii].Images[jj].obj.Image.Dispose();
                                            SC.screens[ii].Images[jj].obj.Image = croppedImage;




                                        }));
                                    }
                                    else
                                    {
                                        // On the owning thread the same crop, release of the
                                        // previous picture and assignment run directly.
                                        Image originalImage = SC.screens[ii].Images[jj].originalImage;
                                        Rectangle cropArea = new Rectangle(0, 0, SC.screens[ii].Images[jj].Width, SC.screens[ii].Images[jj].Height);
                                        Bitmap croppedImage = new Bitmap(cropArea.Width, cropArea.Height);
                                        using (Graphics g = Graphics.FromImage(croppedImage))
                                        {
                                            g.DrawImage(originalImage, new Rectangle(0, 0, cropArea.Width, cropArea.Height), cropArea, GraphicsUnit.Pixel);
                                        }

                                        if (SC.screens[ii].Images[jj].obj.Image != originalImage) SC.screens[ii].Images[jj].obj.Image.Dispose();
                                        SC.screens[ii].Images[jj].obj.Image = croppedImage;

                                    }
                                }
                                else if (splitData[1] == "HEIGHT")
                                {
                                    // HEIGHT uses the same bounds against originalImage.Height and
                                    // keeps the stored Width, so WIDTH 50 followed by HEIGHT 40
                                    // shows the source's top-left 50 by 40 block.
                                    int height = Convert.ToInt32(splitData[2]);
                                    if (height < 1)
                                    {
                                        return null;
                                    }
                                    if (height > SC.screens[ii].Images[jj].originalImage.Height)
                                    {
                                        return null;
                                    }
                                    // Values of 0 or less and values taller than the source return
                                    // null before this store, leaving the image unchanged.
                                    SC.screens[ii].Images[jj].Height = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].Images[jj].obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Images[jj].obj.Invoke(new MethodInvoker(delegate
                                        {
                                            Image originalImage = SC.screens[ii].Images[jj].originalImage;
                                            Rectangle cropArea = new Rectangle(0, 0, SC.screens[ii].Images[jj].Width, SC.screens[ii].Images[jj].Height);
                                            Bitmap croppedImage = new Bitmap(cropArea.Width, cropArea.Height);
                                            using (Graphics g = Graphics.FromImage(croppedImage))
                                            {
                                                g.DrawImage(originalImage, new Rectangle(0, 0, cropArea.Width, cropArea.Height), cropArea, GraphicsUnit.Pixel);
                                            }

                                            if (SC.screens[ii].Images[jj].obj.Image != originalImage) SC.screens[ii].Images[jj].obj.Image.Dispose();
                                            SC.screens[ii].Images[jj].obj.Image = croppedImage;



                                        }));
                                    }
                                    else
                                    {
                                        Image originalImage = SC.screens[ii].Images[jj].originalImage;
                                        Rectangle cropArea = new Rectangle(0, 0, SC.screens[ii].Images[jj].Width, SC.screens[ii].Images[jj].Height);
                                        Bitmap croppedImage = new Bitmap(cropArea.Width, cropArea.Height);
                                        using (Graphics g = Graphics.FromImage(croppedImage))
                                        {
                                            g.DrawImage(originalImage, new Rectangle(0, 0, cropArea.Width, cropArea.Height), cropArea, GraphicsUnit.Pixel);
                                        }

                                        if (SC.screens[ii].Images[jj].obj.Image != originalImage) SC.screens[ii].Images[jj].obj.Image.Dispose();
                                        SC.screens[ii].Images[jj].obj.Image = croppedImage;

                                    }

                                }
                                else if (splitData[1] == "VISIBLE" || splitData[1] == "VIS")
                                {
                                    // The value is upper-cased first; unrecognised values leave
                                    // Visible unchanged and the current value is reapplied.
                                    splitData[2] = utils.ConvertToEnglishUpperCase(splitData[2]);
                                    if (splitData[2] == "TRUE") SC.screens[ii].Images[jj].Visible = 1;
                                    else if (splitData[2] == "FALSE") SC.screens[ii].Images[jj].Visible = 0;
                                    else if (splitData[2] == "1") SC.screens[ii].Images[jj].Visible = 1;
                                    else if (splitData[2] == "0") SC.screens[ii].Images[jj].Visible = 0;
                                    if (SC.screens[ii].Images[jj].obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Images[jj].obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].Images[jj].obj.Visible = SC.screens[ii].Images[jj].Visible == 1;
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Images[jj].obj.Visible = SC.screens[ii].Images[jj].Visible == 1;
                                    }
                                }
                                else if (splitData[1] == "ACTIVE")
                                {

                                    // ACTIVE is compared without upper-casing, so only TRUE,
                                    // FALSE, 1 and 0 change ActiveObject.
                                    if (splitData[2] == "TRUE") SC.screens[ii].Images[jj].ActiveObject = 1;
                                    else if (splitData[2] == "FALSE") SC.screens[ii].Images[jj].ActiveObject = 0;
                                    else if (splitData[2] == "1") SC.screens[ii].Images[jj].ActiveObject = 1;
                                    else if (splitData[2] == "0") SC.screens[ii].Images[jj].ActiveObject = 0;

                                }
                                else if (splitData[1] == "PUSHPULL")
                                {
                                    // Any integer is stored in PushPullState; the delegate below
                                    // treats only 1 as the pressed state.
                                    SC.screens[ii].Images[jj].PushPullState = Convert.ToInt32(splitData[2]);
                                    string imageNamePress = splitData[0] + "_press";
                                    // PushPullState 1 shows the "_press" companion and hides the
                                    // base image; any other value shows the base and hides the
                                    // companion. The Visible writes run on the UI thread through
                                    // Invoke, as the other image setters do.
                                    SC.screens[ii].Images[jj].obj.Invoke(new MethodInvoker(delegate
                                    {
                                        if (SC.screens[ii].Images[jj].PushPullState == 1)
                                        {
                                            SC.screens[ii].Images[jj].obj.Visible = false;
                                            for (int i = 0; i < SC.screens[ii].ImagesCount; i++)
                                            {
                                                if (SC.screens[ii].Images[i].Name == imageNamePress)
                                                {
                                                    SC.screens[ii].Images[i].obj.Visible = true;
                                                }
                                            }



                                        }
                                        else
                                        {

                                            SC.screens[ii].Images[jj].obj.Visible = true;
                                            for (int i = 0; i < SC.screens[ii].ImagesCount; i++)
                                            {
                                                if (SC.screens[ii].Images[i].Name == imageNamePress)
                                                {
                                                    SC.screens[ii].Images[i].obj.Visible = false;
                                                }
                                            }
                                        }
                                    }));
                                }
                            }
                            else if ("ImageGet" == splitData[3])
                            {
                                // Same current-screen or Static gate as the other getters; failing
                                // it ends the whole search with null.
                                int updateCurScreen = 0;

                                if (SC.screens[SC.CurrenvelroLia].Images[jj] != null)
                                {
                                    if (SC.screens[SC.CurrenvelroLia].Images[jj].Name == splitData[0])
                                    {
                                        updateCurScreen = 1;
                                    }
                                }
                                if (updateCurScreen == 0)
                                {
                                    if (SC.screens[ii].Images[jj].Static == 0)
                                    {
                                        return null;
                                    }
                                }
                                // There is no TEXT property for images; the values returned are
                                // the stored model fields.
                                if (splitData[1] == "VISIBLE" || splitData[1] == "VIS")
                                {
                                    return SC.screens[ii].Images[jj].Visible.ToString();
                                }
                                else if (splitData[1] == "ACTIVE")
                                {
                                    return SC.screens[ii].Images[jj].ActiveObject.ToString();
                                }
                                else if (splitData[1] == "LEFT")
                                {
                                    return SC.screens[ii].Images[jj].Left.ToString();
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    return SC.screens[ii].Images[jj].Top.ToString();
                                }
                                else if (splitData[1] == "WIDTH")
                                {
                                    return SC.screens[ii].Images[jj].Width.ToString();
                                }
                                else if (splitData[1] == "HEIGHT")
                                {
                                    return SC.screens[ii].Images[jj].Height.ToString();
                                }
                                else if (splitData[1] == "PUSHPULL")
                                {
                                    return SC.screens[ii].Images[jj].PushPullState.ToString();
                                }
                            }
                            // Reached after any matching ImageSet, or an ImageGet with a property
                            // not listed; both branches call Invalidate on the calling thread.
                            if (SC.screens[ii].Images[jj].obj.InvokeRequired)
                            {
                                SC.screens[ii].Images[jj].obj.Invalidate();
                            }
                            else
                            {
                                SC.screens[ii].Images[jj].obj.Invalidate();
                            }

                        }
                    }
                    /**************************ShapeSet***************************************/
                    for (int jj = 0; jj < SC.screens[ii].ShapesCount; jj++)
                    {
                        // Shapes are gated more strictly than other controls: a slot is skipped
                        // unless the current screen's shape at the same index exists and has the
                        // requested name, and the gate applies to sets as well as gets.
                        int updateCurScreen = 0;
                        if (SC.screens[SC.CurrenvelroLia].Shapes[jj] == null)
                            continue;

                        if (SC.screens[SC.CurrenvelroLia].Shapes[jj].Name == splitData[0])
                        {
                            updateCurScreen = 1;
                        }
                        else
                            continue;

                        if (updateCurScreen == 0)
                        {
                            return null;
                        }
                        // The shape on screen ii at that index must also carry the name for
                        // anything to change.
                        if (SC.screens[ii].Shapes[jj].Name == splitData[0])
                        {
                            if ("ShapeSet" == splitData[3])
                            {
                                // Only the model fields change here; this branch neither moves nor
                                // repaints any control.
                                if (splitData[1] == "LEFT")
                                {
                                    SC.screens[ii].Shapes[jj].Left = Convert.ToInt32(splitData[2]);
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    SC.screens[ii].Shapes[jj].Top = Convert.ToInt32(splitData[2]);
                                }
                                // This starts a separate if chain after LEFT and TOP, but the
                                // property names are distinct, so at most one assignment runs.
                                if (splitData[1] == "WIDTH")
                                {
                                    SC.screens[ii].Shapes[jj].Width = Convert.ToInt32(splitData[2]);
                                }
                                else if (splitData[1] == "HEIGHT")
                                {
                                    SC.screens[ii].Shapes[jj].Height = Convert.ToInt32(splitData[2]);
                                }
                                else if (splitData[1] == "ACTIVE")
                                {
                                    // ACTIVE is upper-cased first, so true and TRUE both set
                                    // Active to 1.
                                    splitData[2] = utils.ConvertToEnglishUpperCase(splitData[2]);
                                    if (splitData[2] == "TRUE") SC.screens[ii].Shapes[jj].Active = 1;
                                    else if (splitData[2] == "FALSE") SC.screens[ii].Shapes[jj].Active = 0;
                                    else if (splitData[2] == "1") SC.screens[ii].Shapes[jj].Active = 1;
                                    else if (splitData[2] == "0") SC.screens[ii].Shapes[jj].Active = 0;
                                }
                            }
                            else if ("ShapeGet" == splitData[3])
                            {
                                if (splitData[1] == "ACTIVE")
                                {
                                    return SC.screens[ii].Shapes[jj].Active.ToString();
                                }
                                else if (splitData[1] == "LEFT")
                                {
                                    return SC.screens[ii].Shapes[jj].Left.ToString();
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    return SC.screens[ii].Shapes[jj].Top.ToString();
                                }
                                else if (splitData[1] == "WIDTH")
                                {
                                    return SC.screens[ii].Shapes[jj].Width.ToString();
                                }
                                else if (splitData[1] == "HEIGHT")
                                {
                                    return SC.screens[ii].Shapes[jj].Height.ToString();
                                }
                            }
                        }
                    }

                    for (int jj = 0; jj < SC.screens[ii].TogglesCount; jj++)
                    {
                        // Toggles with a matching name are handled next; entries below
                        // TogglesCount are read without a null check.
                        if (SC.screens[ii].Toggles[jj].Name == splitData[0])
                        {
                            if ("ToggleSet" == splitData[3])
                            {
                                if (splitData[1] == "LEFT")
                                {
                                    // Position changes go through Invoke when the caller is on
                                    // another thread, as for the other controls.
                                    SC.screens[ii].Toggles[jj].Left = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].Toggles[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Toggles[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].Toggles[jj].Obj.Location = new Point(SC.screens[ii].Toggles[jj].Left, SC.screens[ii].Toggles[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Toggles[jj].Obj.Location = new Point(SC.screens[ii].Toggles[jj].Left, SC.screens[ii].Toggles[jj].Top);
                                    }
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    SC.screens[ii].Toggles[jj].Top = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].Toggles[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Toggles[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].Toggles[jj].Obj.Location = new Point(SC.screens[ii].Toggles[jj].Left, SC.screens[ii].Toggles[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Toggles[jj].Obj.Location = new Point(SC.screens[ii].Toggles[jj].Left, SC.screens[ii].Toggles[jj].Top);
                                    }
                                }
                                else if (splitData[1] == "STATE")
                                {
                                    // STATE sets the control's isOn directly, true only for 1, and
                                    // stores the number as State; a non-numeric value throws
                                    // before either is written.
                                    SC.screens[ii].Toggles[jj].Obj.isOn = Convert.ToInt32(splitData[2]) == 1;
                                    SC.screens[ii].Toggles[jj].State = Convert.ToInt32(splitData[2]);
                                }
                                else if (splitData[1] == "ACTIVE")
                                {
                                    splitData[2] = utils.ConvertToEnglishUpperCase(splitData[2]);
                                    if (splitData[2] == "TRUE") SC.screens[ii].Toggles[jj].Active = 1;
                                    else if (splitData[2] == "FALSE") SC.screens[ii].Toggles[jj].Active = 0;
                                    else if (splitData[2] == "1") SC.screens[ii].Toggles[jj].Active = 1;
                                    else if (splitData[2] == "0") SC.screens[ii].Toggles[jj].Active = 0;
                                    // The model value is copied to the control after the compare,
                                    // so an unrecognised value re-sends the previous Active state.
                                    SC.screens[ii].Toggles[jj].Obj.Active = SC.screens[ii].Toggles[jj].Active;
                                }
                                else if (splitData[1] == "VISIBLE" || splitData[1] == "VIS")
                                {
                                    splitData[2] = utils.ConvertToEnglishUpperCase(splitData[2]);
                                    if (splitData[2] == "TRUE") SC.screens[ii].Toggles[jj].Visible = 1;
                                    else if (splitData[2] == "FALSE") SC.screens[ii].Toggles[jj].Visible = 0;
                                    else if (splitData[2] == "1") SC.screens[ii].Toggles[jj].Visible = 1;
                                    else if (splitData[2] == "0") SC.screens[ii].Toggles[jj].Visible = 0;
                                    if (SC.screens[ii].Toggles[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Toggles[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].Toggles[jj].Obj.Visible = SC.screens[ii].Toggles[jj].Visible == 1;
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Toggles[jj].Obj.Visible = SC.screens[ii].Toggles[jj].Visible == 1;
                                    }
                                }
                                else if (splitData[1] == "COLOR")
                                {
                                    if (splitData[2][0] == '#')
                                    {
                                        string hexValue = splitData[2].Substring(1);
                                        int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                        SC.screens[ii].Toggles[jj].Color = colorHandle;
                                    }
                                    else
                                    {
                                        int colorHandle = int.Parse(splitData[2]);
                                        SC.screens[ii].Toggles[jj].Color = colorHandle;
                                    }
                                    if (SC.screens[ii].Toggles[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Toggles[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            // COLOR sets the control's switchColor with alpha
                                            // forced to 255.
                                            SC.screens[ii].Toggles[jj].Obj.switchColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].Toggles[jj].Color)));
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Toggles[jj].Obj.switchColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].Toggles[jj].Color)));
                                    }
                                }
                                else if (splitData[1] == "COLOR_OFF")
                                {
                                    if (splitData[2][0] == '#')
                                    {
                                        string hexValue = splitData[2].Substring(1);
                                        int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                        SC.screens[ii].Toggles[jj].BackGroundColorOff = colorHandle;

                                    }
                                    else
                                    {
                                        int colorHandle = int.Parse(splitData[2]);
                                        SC.screens[ii].Toggles[jj].BackGroundColorOff = colorHandle;
                                    }
                                    if (SC.screens[ii].Toggles[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Toggles[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            // COLOR_OFF sets offBackColor and COLOR_ON below sets
                                            // onBackColor, each parsed as hex after a # or as
                                            // decimal.
                                            SC.screens[ii].Toggles[jj].Obj.offBackColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].Toggles[jj].BackGroundColorOff)));
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Toggles[jj].Obj.offBackColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].Toggles[jj].BackGroundColorOff)));

                                    }
                                }
                                else if (splitData[1] == "COLOR_ON")
                                {
                                    if (splitData[2][0] == '#')
                                    {
                                        string hexValue = splitData[2].Substring(1);
                                        int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                        SC.screens[ii].Toggles[jj].BackGroundColorOn = colorHandle;

                                    }
                                    else
                                    {
                                        int colorHandle = int.Parse(splitData[2]);
                                        SC.screens[ii].Toggles[jj].BackGroundColorOn = colorHandle;
                                    }
                                    if (SC.screens[ii].Toggles[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Toggles[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].Toggles[jj].Obj.onBackColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].Toggles[jj].BackGroundColorOn)));
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Toggles[jj].Obj.onBackColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].Toggles[jj].BackGroundColorOn)));
                                    }
                                }
                                else if (splitData[1] == "FONT_COLOR")
                                {
                                    if (splitData[2][0] == '#')
                                    {
                                        string hexValue = splitData[2].Substring(1);
                                        int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                        // FONT_COLOR sets the control's Font_Color directly,
                                        // without the InvokeRequired check used for the other
                                        // colours.
                                        SC.screens[ii].Toggles[jj].Font_Color = colorHandle;
                                        SC.screens[ii].Toggles[jj].Obj.Font_Color = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].Toggles[jj].Font_Color)));

                                    }
                                    else
                                    {
                                        int colorHandle = int.Parse(splitData[2]);
                                        SC.screens[ii].Toggles[jj].Font_Color = colorHandle;
                                        SC.screens[ii].Toggles[jj].Obj.Font_Color = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].Toggles[jj].Font_Color)));

                                    }
                                }
                                else if (splitData[1] == "FONTSIZE" || splitData[1] == "FONT_SIZE")
                                {
                                    // FONTSIZE is clamped to 4 to 130 and only stored in the
                                    // model; the control is given no new font here.
                                    int fontsize = Convert.ToInt32(splitData[2]);
                                    if (fontsize < 4) fontsize = 4;
                                    else if (fontsize > 130) fontsize = 130;
                                    SC.screens[ii].Toggles[jj].FontSize = fontsize;
                                }
                                // After any ToggleSet both paths call Invalidate on the calling
                                // thread.
                                if (SC.screens[ii].Toggles[jj].Obj.InvokeRequired)
                                {
                                    SC.screens[ii].Toggles[jj].Obj.Invalidate();
                                }
                                else
                                {
                                    SC.screens[ii].Toggles[jj].Obj.Invalidate();
                                }
                            }

                            else if ("ToggleGet" == splitData[3])
                            {
                                // Same current-screen or Static gate as the other getters.
                                int updateCurScreen = 0;

                                if (SC.screens[SC.CurrenvelroLia].Toggles[jj] != null)
                                {
                                    if (SC.screens[SC.CurrenvelroLia].Toggles[jj].Name == splitData[0])
                                    {
                                        updateCurScreen = 1;
                                    }
                                }
                                if (updateCurScreen == 0)
                                {
                                    if (SC.screens[ii].Toggles[jj].Static == 0)
                                    {
                                        return null;
                                    }
                                }
                                if (splitData[1] == "ACTIVE")
                                {
                                    return SC.screens[ii].Toggles[jj].Active.ToString();
                                }
                                else if (splitData[1] == "LEFT")
                                {
                                    return SC.screens[ii].Toggles[jj].Left.ToString();
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    return SC.screens[ii].Toggles[jj].Top.ToString();
                                }
                                else if (splitData[1] == "WIDTH")
                                {
                                    return SC.screens[ii].Toggles[jj].Width.ToString();
                                }
                                else if (splitData[1] == "HEIGHT")
                                {
                                    return SC.screens[ii].Toggles[jj].Height.ToString();
                                }
                                else if (splitData[1] == "STATE")
                                {
                                    return SC.screens[ii].Toggles[jj].State.ToString();
                                }
                                else if (splitData[1] == "VISIBLE")
                                {
                                    // Only VISIBLE is recognised for reads; VIS, which ToggleSet
                                    // accepts, falls through and the search continues.
                                    return SC.screens[ii].Toggles[jj].Visible.ToString();
                                }
                                else if (splitData[1] == "COLOR")
                                {
                                    return SC.screens[ii].Toggles[jj].Color.ToString();
                                }
                                else if (splitData[1] == "COLOR_OFF")
                                {
                                    return SC.screens[ii].Toggles[jj].BackGroundColorOff.ToString();
                                }
                                else if (splitData[1] == "COLOR_ON")
                                {
                                    return SC.screens[ii].Toggles[jj].BackGroundColorOn.ToString();
                                }
                                else if (splitData[1] == "FONT_SIZE" || splitData[1] == "FONTSIZE")
                                {
                                    return SC.screens[ii].Toggles[jj].FontSize.ToString();
                                }
                                else if (splitData[1] == "FONT_COLOR")
                                {
                                    return SC.screens[ii].Toggles[jj].Font_Color.ToString();

                                }
                            }
                        }
                    }

                    /**************************SliderSet***************************************/
                    for (int jj = 0; jj < SC.screens[ii].EveSlidersCount; jj++)
                    {
                        // Sliders with a matching name are handled next; entries below
                        // EveSlidersCount are read without a null check.
                        if (SC.screens[ii].EveSliders[jj].Name == splitData[0])
                        {
                            if ("SliderSet" == splitData[3])
                            {
                                if (splitData[1] == "LEFT")
                                {
                                    SC.screens[ii].EveSliders[jj].Left = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].EveSliders[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveSliders[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveSliders[jj].Obj.Location = new Point(SC.screens[ii].EveSliders[jj].Left, SC.screens[ii].EveSliders[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveSliders[jj].Obj.Location = new Point(SC.screens[ii].EveSliders[jj].Left, SC.screens[ii].EveSliders[jj].Top);
                                    }
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    SC.screens[ii].EveSliders[jj].Top = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].EveSliders[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveSliders[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveSliders[jj].Obj.Location = new Point(SC.screens[ii].EveSliders[jj].Left, SC.screens[ii].EveSliders[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveSliders[jj].Obj.Location = new Point(SC.screens[ii].EveSliders[jj].Left, SC.screens[ii].EveSliders[jj].Top);
                                    }
                                }
                                else if (splitData[1] == "VALUE")
                                {
                                    // The incoming value is scaled by 86 over 100 with integer
                                    // division before it is stored: 50 becomes 43, 100 becomes 86
                                    // and 1 becomes 0. Model and control both receive the scaled
                                    // number.
                                    SC.screens[ii].EveSliders[jj].Value = Convert.ToInt32(splitData[2]) * 86 / 100;
                                    if (SC.screens[ii].EveSliders[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveSliders[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveSliders[jj].Obj.Value = SC.screens[ii].EveSliders[jj].Value;
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveSliders[jj].Obj.Value = SC.screens[ii].EveSliders[jj].Value;
                                    }
                                }
                                else if (splitData[1] == "VISIBLE" || splitData[1] == "VIS")
                                {
                                    splitData[2] = utils.ConvertToEnglishUpperCase(splitData[2]);
                                    if (splitData[2] == "TRUE") SC.screens[ii].EveSliders[jj].Visible = 1;
                                    else if (splitData[2] == "FALSE") SC.screens[ii].EveSliders[jj].Visible = 0;
                                    else if (splitData[2] == "1") SC.screens[ii].EveSliders[jj].Visible = 1;
                                    else if (splitData[2] == "0") SC.screens[ii].EveSliders[jj].Visible = 0;
                                    if (SC.screens[ii].EveSliders[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveSliders[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveSliders[jj].Obj.Visible = SC.screens[ii].EveSliders[jj].Visible == 1;
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveSliders[jj].Obj.Visible = SC.screens[ii].EveSliders[jj].Visible == 1;
                                    }
                                }
                                else if (splitData[1] == "ACTIVE")
                                {
                                    // ACTIVE is numeric here: Convert.ToInt32 takes 1 or 0, TRUE
                                    // or FALSE throw a FormatException, and the value is copied to
                                    // the control's Active.
                                    SC.screens[ii].EveSliders[jj].Active = Convert.ToInt32(splitData[2]);
                                    SC.screens[ii].EveSliders[jj].Obj.Active = SC.screens[ii].EveSliders[jj].Active;
                                }
                                else if (splitData[1] == "BACKCOLOR" || splitData[1] == "BACKGROUND_COLOR")
                                {
                                    // BACKCOLOR and BACKGROUND_COLOR both set the control's
                                    // TrackBarColor.
                                    if (splitData[2][0] == '#')
                                    {
                                        string hexValue = splitData[2].Substring(1);
                                        int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                        SC.screens[ii].EveSliders[jj].BackGround_Color = colorHandle;
                                    }
                                    else
                                    {
                                        int colorHandle = int.Parse(splitData[2]);
                                        SC.screens[ii].EveSliders[jj].BackGround_Color = colorHandle;
                                    }
                                    if (SC.screens[ii].EveSliders[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveSliders[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveSliders[jj].Obj.TrackBarColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].EveSliders[jj].BackGround_Color)));
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveSliders[jj].Obj.TrackBarColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].EveSliders[jj].BackGround_Color)));
                                    }
                                }
                                else if (splitData[1] == "COLOR")
                                {
                                    if (splitData[2][0] == '#')
                                    {
                                        string hexValue = splitData[2].Substring(1);
                                        int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                        SC.screens[ii].EveSliders[jj].Color = colorHandle;
                                    }
                                    else
                                    {
                                        int colorHandle = int.Parse(splitData[2]);
                                        SC.screens[ii].EveSliders[jj].Color = colorHandle;
                                    }
                                    if (SC.screens[ii].EveSliders[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveSliders[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            // COLOR is applied to the control's ColorBefore
                                            // property.
                                            SC.screens[ii].EveSliders[jj].Obj.ColorBefore = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].EveSliders[jj].Color)));
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveSliders[jj].Obj.ColorBefore = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].EveSliders[jj].Color)));
                                    }
                                }
                                else if (splitData[1] == "THUMBCOLOR" || splitData[1] == "THUMB_COLOR")
                                {
                                    if (splitData[2][0] == '#')
                                    {
                                        string hexValue = splitData[2].Substring(1);
                                        int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                        SC.screens[ii].EveSliders[jj].Thumb_Color = colorHandle;
                                    }
                                    else
                                    {
                                        int colorHandle = int.Parse(splitData[2]);
                                        SC.screens[ii].EveSliders[jj].Thumb_Color = colorHandle;
                                    }
                                    if (SC.screens[ii].EveSliders[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveSliders[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            // The thumb colour is applied through
                                            // SetSliderButtonColor rather than a property.
                                            SC.screens[ii].EveSliders[jj].Obj.SetSliderButtonColor(Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].EveSliders[jj].Thumb_Color))));
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveSliders[jj].Obj.SetSliderButtonColor(Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].EveSliders[jj].Thumb_Color))));
                                    }
                                }
                                // After any SliderSet both paths call Invalidate on the calling
                                // thread.
                                if (SC.screens[ii].EveSliders[jj].Obj.InvokeRequired)
                                {
                                    SC.screens[ii].EveSliders[jj].Obj.Invalidate();
                                }
                                else
                                {
                                    SC.screens[ii].EveSliders[jj].Obj.Invalidate();
                                }
                            }

                            else if ("SliderGet" == splitData[3])
                            {
                                // Same current-screen or Static gate as the other getters.
                                int updateCurScreen = 0;

                                if (SC.screens[SC.CurrenvelroLia].EveSliders[jj] != null)
                                {
                                    if (SC.screens[SC.CurrenvelroLia].EveSliders[jj].Name == splitData[0])
                                    {
                                        updateCurScreen = 1;
                                    }
                                }
                                if (updateCurScreen == 0)
                                {
                                    if (SC.screens[ii].EveSliders[jj].Static == 0)
                                    {
                                        return null;
                                    }
                                }
                                if (splitData[1] == "VALUE")
                                {
                                    // VALUE is read from the control, not the model, and capped at
                                    // Range; the 86 over 100 scaling from SliderSet is not undone,
                                    // so a set of 50 reads back as 43.
                                    int now = SC.screens[ii].EveSliders[jj].Obj.Value;
                                    if (now > SC.screens[ii].EveSliders[jj].Range) return SC.screens[ii].EveSliders[jj].Range.ToString();
                                    else return SC.screens[ii].EveSliders[jj].Obj.Value.ToString();
                                }
                                else if (splitData[1] == "LEFT")
                                {
                                    return SC.screens[ii].EveSliders[jj].Left.ToString();
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    return SC.screens[ii].EveSliders[jj].Top.ToString();
                                }
                                else if (splitData[1] == "WIDTH")
                                {
                                    return SC.screens[ii].EveSliders[jj].Width.ToString();
                                }
                                else if (splitData[1] == "HEIGHT")
                                {
                                    return SC.screens[ii].EveSliders[jj].Height.ToString();
                                }
                                else if (splitData[1] == "VISIBLE")
                                {
                                    return SC.screens[ii].EveSliders[jj].Visible.ToString();
                                }
                                else if (splitData[1] == "ACTIVE")
                                {
                                    return SC.screens[ii].EveSliders[jj].Active.ToString();
                                }
                            }
                        }
                    }
                    /**************************SliderSet***************************************/
                    /**************************ProgressBarSet***************************************/
                    for (int jj = 0; jj < SC.screens[ii].EveProgressBarsCount; jj++)
                    {
                        // Progress bars with a matching name are handled next; entries below
                        // EveProgressBarsCount are read without a null check.
                        if (SC.screens[ii].EveProgressBars[jj].Name == splitData[0])
                        {
                            if ("ProgressBarSet" == splitData[3])
                            {
                                if (splitData[1] == "LEFT")
                                {
                                    SC.screens[ii].EveProgressBars[jj].Left = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].EveProgressBars[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveProgressBars[jj].Obj.Location = new Point(SC.screens[ii].EveProgressBars[jj].Left, SC.screens[ii].EveProgressBars[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.Location = new Point(SC.screens[ii].EveProgressBars[jj].Left, SC.screens[ii].EveProgressBars[jj].Top);
                                    }
                                }
                                else if (splitData[1] == "FLAT")
                                {
                                    // FLAT stores any integer in the model; the control's bool
                                    // Flat is true only for 1.
                                    SC.screens[ii].EveProgressBars[jj].Flat = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].EveProgressBars[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveProgressBars[jj].Obj.Flat = (SC.screens[ii].EveProgressBars[jj].Flat == 1);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.Flat = (SC.screens[ii].EveProgressBars[jj].Flat == 1);
                                    }
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    SC.screens[ii].EveProgressBars[jj].Top = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].EveProgressBars[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveProgressBars[jj].Obj.Location = new Point(SC.screens[ii].EveProgressBars[jj].Left, SC.screens[ii].EveProgressBars[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.Location = new Point(SC.screens[ii].EveProgressBars[jj].Left, SC.screens[ii].EveProgressBars[jj].Top);
                                    }
                                }
                                else if (splitData[1] == "VALUE")
                                {
                                    // VALUE is capped at Range before it is stored: with Range
                                    // 100, 150 stores 100; smaller values, including negative
                                    // ones, pass unchanged.
                                    if (Convert.ToInt32(splitData[2]) > SC.screens[ii].EveProgressBars[jj].Range) SC.screens[ii].EveProgressBars[jj].Value = SC.screens[ii].EveProgressBars[jj].Range;
                                    else SC.screens[ii].EveProgressBars[jj].Value = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].EveProgressBars[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveProgressBars[jj].Obj.Value = SC.screens[ii].EveProgressBars[jj].Value;
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.Value = SC.screens[ii].EveProgressBars[jj].Value;
                                    }
                                }
                                else if (splitData[1] == "VISIBLE" || splitData[1] == "VIS")
                                {
                                    // The value is upper-cased first; other values leave Visible
                                    // unchanged.
                                    splitData[2] = utils.ConvertToEnglishUpperCase(splitData[2]);
                                    if (splitData[2] == "TRUE") SC.screens[ii].EveProgressBars[jj].Visible = 1;
                                    else if (splitData[2] == "FALSE") SC.screens[ii].EveProgressBars[jj].Visible = 0;
                                    else if (splitData[2] == "1") SC.screens[ii].EveProgressBars[jj].Visible = 1;
                                    else if (splitData[2] == "0") SC.screens[ii].EveProgressBars[jj].Visible = 0;
                                    if (SC.screens[ii].EveProgressBars[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveProgressBars[jj].Obj.Visible = SC.screens[ii].EveProgressBars[jj].Visible == 1;
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.Visible = SC.screens[ii].EveProgressBars[jj].Visible == 1;
                                    }
                                }
                                else if (splitData[1] == "COLOR")
                                {
                                    // COLOR sets the control's FillColor with alpha forced to 255.
                                    if (splitData[2][0] == '#')
                                    {
                                        string hexValue = splitData[2].Substring(1);
                                        int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                        SC.screens[ii].EveProgressBars[jj].Color = colorHandle;
                                    }
                                    else
                                    {
                                        int colorHandle = int.Parse(splitData[2]);
                                        SC.screens[ii].EveProgressBars[jj].Color = colorHandle;
                                    }
                                    if (SC.screens[ii].EveProgressBars[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveProgressBars[jj].Obj.FillColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].EveProgressBars[jj].Color)));
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.FillColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].EveProgressBars[jj].Color)));
                                    }
                                }
                                else if (splitData[1] == "BACKGROUND_COLOR")
                                {
                                    // BACKGROUND_COLOR sets the control's BackgroundColor; unlike
                                    // sliders there is no BACKCOLOR spelling.
                                    if (splitData[2][0] == '#')
                                    {
                                        string hexValue = splitData[2].Substring(1);
                                        int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                        SC.screens[ii].EveProgressBars[jj].BackGround_Color = colorHandle;
                                    }
                                    else
                                    {
                                        int colorHandle = int.Parse(splitData[2]);
                                        SC.screens[ii].EveProgressBars[jj].BackGround_Color = colorHandle;
                                    }
                                    if (SC.screens[ii].EveProgressBars[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveProgressBars[jj].Obj.BackgroundColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].EveProgressBars[jj].BackGround_Color)));
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.BackgroundColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].EveProgressBars[jj].BackGround_Color)));
                                    }
                                }
                                else if (splitData[1] == "BORDER_COLOR")
                                {
                                    // BORDER_COLOR and FONT_COLOR follow the same parse-then-apply
                                    // pattern.
                                    if (splitData[2][0] == '#')
                                    {
                                        string hexValue = splitData[2].Substring(1);
                                        int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                        SC.screens[ii].EveProgressBars[jj].BorderColor = colorHandle;
                                    }
                                    else
                                    {
                                        int colorHandle = int.Parse(splitData[2]);
                                        SC.screens[ii].EveProgressBars[jj].BorderColor = colorHandle;
                                    }
                                    if (SC.screens[ii].EveProgressBars[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveProgressBars[jj].Obj.BorderColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].EveProgressBars[jj].BorderColor)));
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.BorderColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].EveProgressBars[jj].BorderColor)));
                                    }
                                }
                                else if (splitData[1] == "FONT_COLOR")
                                {
                                    if (splitData[2][0] == '#')
                                    {
                                        string hexValue = splitData[2].Substring(1);
                                        int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                        SC.screens[ii].EveProgressBars[jj].Font_Color = colorHandle;
                                    }
                                    else
                                    {
                                        int colorHandle = int.Parse(splitData[2]);
                                        SC.screens[ii].EveProgressBars[jj].Font_Color = colorHandle;
                                    }
                                    if (SC.screens[ii].EveProgressBars[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveProgressBars[jj].Obj.Font_Color = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].EveProgressBars[jj].Font_Color)));
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.Font_Color = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].EveProgressBars[jj].Font_Color)));
                                    }
                                }
                                else if (splitData[1] == "BORDER_SIZE")
                                {
                                    // BORDER_SIZE is copied to the control as an integer with no
                                    // range limit.
                                    SC.screens[ii].EveProgressBars[jj].BorderSize = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].EveProgressBars[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveProgressBars[jj].Obj.BorderSize = SC.screens[ii].EveProgressBars[jj].BorderSize;
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveProgressBars[jj].Obj.BorderSize = SC.screens[ii].EveProgressBars[jj].BorderSize;
                                    }
                                }
                                // After any ProgressBarSet both paths call Invalidate on the
                                // calling thread.
                                if (SC.screens[ii].EveProgressBars[jj].Obj.InvokeRequired)
                                {
                                    SC.screens[ii].EveProgressBars[jj].Obj.Invalidate();
                                }
                                else
                                {
                                    SC.screens[ii].EveProgressBars[jj].Obj.Invalidate();
                                }
                            }
                            else if ("ProgressBarGet" == splitData[3])
                            {
                                // Same current-screen or Static gate as the other getters.
                                int updateCurScreen = 0;

                                if (SC.screens[SC.CurrenvelroLia].EveProgressBars[jj] != null)
                                {
                                    if (SC.screens[SC.CurrenvelroLia].EveProgressBars[jj].Name == splitData[0])
                                    {
                                        updateCurScreen = 1;
                                    }
                                }
                                if (updateCurScreen == 0)
                                {
                                    if (SC.screens[ii].EveProgressBars[jj].Static == 0)
                                    {
                                        return null;
                                    }
                                }
                                if (splitData[1] == "VALUE")
                                {
                                    // VALUE is read from the control, so it reports the number as
                                    // capped by ProgressBarSet.
                                    return SC.screens[ii].EveProgressBars[jj].Obj.Value.ToString();
                                }
                                else if (splitData[1] == "LEFT")
                                {
                                    return SC.screens[ii].EveProgressBars[jj].Left.ToString();
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    return SC.screens[ii].EveProgressBars[jj].Top.ToString();
                                }
                                else if (splitData[1] == "WIDTH")
                                {
                                    return SC.screens[ii].EveProgressBars[jj].Width.ToString();
                                }
                                else if (splitData[1] == "HEIGHT")
                                {
                                    return SC.screens[ii].EveProgressBars[jj].Height.ToString();
                                }
                                else if (splitData[1] == "VISIBLE")
                                {
                                    return SC.screens[ii].EveProgressBars[jj].Visible.ToString();
                                }
                                else if (splitData[1] == "COLOR")
                                {
                                    return SC.screens[ii].EveProgressBars[jj].Color.ToString();
                                }
                                else if (splitData[1] == "BACKGROUND_COLOR")
                                {
                                    return SC.screens[ii].EveProgressBars[jj].BackGround_Color.ToString();
                                }
                                else if (splitData[1] == "FLAT")
                                {
                                    return SC.screens[ii].EveProgressBars[jj].Flat.ToString();
                                }
                                else if (splitData[1] == "BORDER_COLOR")
                                {
                                    return SC.screens[ii].EveProgressBars[jj].BorderColor.ToString();
                                }
                                else if (splitData[1] == "BORDER_SIZE")
                                {
                                    return SC.screens[ii].EveProgressBars[jj].BorderSize.ToString();
                                }
                            }
                        }
                    }
                    /**************************ProgressBarSet***************************************/
                    /**************************ListWheelSet***************************************/
                    for (int jj = 0; jj < SC.screens[ii].ListWheelCount; jj++)
                    {
                        // List wheels with a matching name are handled next; entries below
                        // ListWheelCount are read without a null check.
                        if (SC.screens[ii].ListWheel[jj].Name == splitData[0])
                        {
                            if ("ListWheelSet" == splitData[3])
                            {
                                if (splitData[1] == "LEFT")
                                {
                                    SC.screens[ii].ListWheel[jj].Left = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].ListWheel[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].ListWheel[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].ListWheel[jj].Obj.Location = new Point(SC.screens[ii].ListWheel[jj].Left, SC.screens[ii].ListWheel[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].ListWheel[jj].Obj.Location = new Point(SC.screens[ii].ListWheel[jj].Left, SC.screens[ii].ListWheel[jj].Top);
                                    }
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    SC.screens[ii].ListWheel[jj].Top = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].ListWheel[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].ListWheel[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].ListWheel[jj].Obj.Location = new Point(SC.screens[ii].ListWheel[jj].Left, SC.screens[ii].ListWheel[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].ListWheel[jj].Obj.Location = new Point(SC.screens[ii].ListWheel[jj].Left, SC.screens[ii].ListWheel[jj].Top);
                                    }
                                }
                                else if (splitData[1] == "SVALUE" || splitData[1] == "VALUE")
                                {
                                    // The value is kept as text; labelMiddleText is set and then
                                    // passed to ManuelSet, so the control receives the same string
                                    // both ways.
                                    SC.screens[ii].ListWheel[jj].Value = splitData[2];
                                    if (SC.screens[ii].ListWheel[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].ListWheel[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].ListWheel[jj].Obj.labelMiddleText = SC.screens[ii].ListWheel[jj].Value;
                                            SC.screens[ii].ListWheel[jj].Obj.ManuelSet(SC.screens[ii].ListWheel[jj].Obj.labelMiddleText);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].ListWheel[jj].Obj.labelMiddleText = SC.screens[ii].ListWheel[jj].Value;
                                        SC.screens[ii].ListWheel[jj].Obj.ManuelSet(SC.screens[ii].ListWheel[jj].Obj.labelMiddleText);
                                    }
                                }
                                else if (splitData[1] == "VISIBLE" || splitData[1] == "VIS")
                                {
                                    // The value is upper-cased first; other values leave Visible
                                    // unchanged.
                                    splitData[2] = utils.ConvertToEnglishUpperCase(splitData[2]);
                                    if (splitData[2] == "TRUE") SC.screens[ii].ListWheel[jj].Visible = 1;
                                    else if (splitData[2] == "FALSE") SC.screens[ii].ListWheel[jj].Visible = 0;
                                    else if (splitData[2] == "1") SC.screens[ii].ListWheel[jj].Visible = 1;
                                    else if (splitData[2] == "0") SC.screens[ii].ListWheel[jj].Visible = 0;
                                    if (SC.screens[ii].ListWheel[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].ListWheel[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].ListWheel[jj].Obj.Visible = SC.screens[ii].ListWheel[jj].Visible == 1;
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].ListWheel[jj].Obj.Visible = SC.screens[ii].ListWheel[jj].Visible == 1;
                                    }
                                }
                                else if (splitData[1] == "ACTIVE")
                                {
                                    // ACTIVE is upper-cased, stored in the model and copied to the
                                    // control's Active.
                                    splitData[2] = utils.ConvertToEnglishUpperCase(splitData[2]);
                                    if (splitData[2] == "TRUE") SC.screens[ii].ListWheel[jj].Active = 1;
                                    else if (splitData[2] == "FALSE") SC.screens[ii].ListWheel[jj].Active = 0;
                                    else if (splitData[2] == "1") SC.screens[ii].ListWheel[jj].Active = 1;
                                    else if (splitData[2] == "0") SC.screens[ii].ListWheel[jj].Active = 0;
                                    SC.screens[ii].ListWheel[jj].Obj.Active = SC.screens[ii].ListWheel[jj].Active;
                                }
                                // After any ListWheelSet both paths call Invalidate on the calling
                                // thread.
                                if (SC.screens[ii].ListWheel[jj].Obj.InvokeRequired)
                                {
                                    SC.screens[ii].ListWheel[jj].Obj.Invalidate();
                                }
                                else
                                {
                                    SC.screens[ii].ListWheel[jj].Obj.Invalidate();
                                }
                            }

                            else if ("ListWheelGet" == splitData[3])
                            {
                                // Same current-screen or Static gate as the other getters.
                                int updateCurScreen = 0;

                                if (SC.screens[SC.CurrenvelroLia].ListWheel[jj] != null)
                                {
                                    if (SC.screens[SC.CurrenvelroLia].ListWheel[jj].Name == splitData[0])
                                    {
                                        updateCurScreen = 1;
                                    }
                                }
                                if (updateCurScreen == 0)
                                {
                                    if (SC.screens[ii].ListWheel[jj].Static == 0)
                                    {
                                        return null;
                                    }
                                }
                                if (splitData[1] == "SVALUE" || splitData[1] == "VALUE")
                                {
                                    // SVALUE and VALUE read the control's labelMiddleText, not the
                                    // stored Value.
                                    return SC.screens[ii].ListWheel[jj].Obj.labelMiddleText.ToString();
                                }
                                else if (splitData[1] == "LEFT")
                                {
                                    return SC.screens[ii].ListWheel[jj].Left.ToString();
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    return SC.screens[ii].ListWheel[jj].Top.ToString();
                                }
                                else if (splitData[1] == "WIDTH")
                                {
                                    return SC.screens[ii].ListWheel[jj].Width.ToString();
                                }
                                else if (splitData[1] == "HEIGHT")
                                {
                                    return SC.screens[ii].ListWheel[jj].Height.ToString();
                                }
                                else if (splitData[1] == "VISIBLE")
                                {
                                    return SC.screens[ii].ListWheel[jj].Visible.ToString();
                                }
                                else if (splitData[1] == "ACTIVE")
                                {
                                    return SC.screens[ii].ListWheel[jj].Active.ToString();
                                }
                            }
                        }
                    }
                    /**************************ListWheelSet***************************************/

                    /**************************GaugeSet***************************************/
                    for (int jj = 0; jj < SC.screens[ii].EveGaugesCount; jj++)
                    {
                        // Gauges with a matching name are handled next; entries below
                        // EveGaugesCount are read without a null check.
                        if (SC.screens[ii].EveGauges[jj].Name == splitData[0])
                        {
                            if ("GaugeSet" == splitData[3])
                            {
                                if (splitData[1] == "LEFT")
                                {
                                    SC.screens[ii].EveGauges[jj].Left = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].EveGauges[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveGauges[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveGauges[jj].Obj.Location = new Point(SC.screens[ii].EveGauges[jj].Left, SC.screens[ii].EveGauges[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveGauges[jj].Obj.Location = new Point(SC.screens[ii].EveGauges[jj].Left, SC.screens[ii].EveGauges[jj].Top);
                                    }
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    SC.screens[ii].EveGauges[jj].Top = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].EveGauges[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveGauges[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveGauges[jj].Obj.Location = new Point(SC.screens[ii].EveGauges[jj].Left, SC.screens[ii].EveGauges[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveGauges[jj].Obj.Location = new Point(SC.screens[ii].EveGauges[jj].Left, SC.screens[ii].EveGauges[jj].Top);
                                    }
                                }
                                else if (splitData[1] == "VALUE")
                                {
                                    // A non-numeric gauge value returns null instead of throwing,
                                    // which also ends the search for this record.
                                    try
                                    {
                                        SC.screens[ii].EveGauges[jj].Value = Convert.ToInt32(splitData[2]);
                                    }
                                    catch (Exception)
                                    {
                                        return null;
                                    }
                                    if (SC.screens[ii].EveGauges[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveGauges[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveGauges[jj].Obj.Value = SC.screens[ii].EveGauges[jj].Value;
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveGauges[jj].Obj.Value = SC.screens[ii].EveGauges[jj].Value;
                                    }
                                }
                                else if (splitData[1] == "VISIBLE" || splitData[1] == "VIS")
                                {
                                    splitData[2] = utils.ConvertToEnglishUpperCase(splitData[2]);
                                    if (splitData[2] == "TRUE") SC.screens[ii].EveGauges[jj].Visible = 1;
                                    else if (splitData[2] == "FALSE") SC.screens[ii].EveGauges[jj].Visible = 0;
                                    else if (splitData[2] == "1") SC.screens[ii].EveGauges[jj].Visible = 1;
                                    else if (splitData[2] == "0") SC.screens[ii].EveGauges[jj].Visible = 0;
                                    if (SC.screens[ii].EveGauges[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveGauges[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveGauges[jj].Obj.Visible = SC.screens[ii].EveGauges[jj].Visible == 1;
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveGauges[jj].Obj.Visible = SC.screens[ii].EveGauges[jj].Visible == 1;
                                    }
                                }
                                else if (splitData[1] == "NEEDLE_COLOR")
                                {
                                    // NEEDLE_COLOR is stored in Pen_Color and applied to the
                                    // control's penColor.
                                    if (splitData[2][0] == '#')
                                    {
                                        string hexValue = splitData[2].Substring(1);
                                        int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                        SC.screens[ii].EveGauges[jj].Pen_Color = colorHandle;
                                    }
                                    else
                                    {
                                        int colorHandle = int.Parse(splitData[2]);
                                        SC.screens[ii].EveGauges[jj].Pen_Color = colorHandle;
                                    }
                                    if (SC.screens[ii].EveGauges[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveGauges[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveGauges[jj].Obj.penColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].EveGauges[jj].Pen_Color)));
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveGauges[jj].Obj.penColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].EveGauges[jj].Pen_Color)));
                                    }
                                }
                                else if (splitData[1] == "NEEDLE_CIRCLE_COLOR")
                                {
                                    // NEEDLE_CIRCLE_COLOR is stored in NeedleCenterColor and
                                    // applied to needleCenterColor.
                                    if (splitData[2][0] == '#')
                                    {
                                        string hexValue = splitData[2].Substring(1);
                                        int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                        SC.screens[ii].EveGauges[jj].NeedleCenterColor = colorHandle;
                                    }
                                    else
                                    {
                                        int colorHandle = int.Parse(splitData[2]);
                                        SC.screens[ii].EveGauges[jj].NeedleCenterColor = colorHandle;
                                    }
                                    if (SC.screens[ii].EveGauges[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].EveGauges[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].EveGauges[jj].Obj.needleCenterColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].EveGauges[jj].NeedleCenterColor)));
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].EveGauges[jj].Obj.needleCenterColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].EveGauges[jj].NeedleCenterColor)));
                                    }
                                }
                                // After any GaugeSet both paths call Invalidate on the calling
                                // thread.
                                if (SC.screens[ii].EveGauges[jj].Obj.InvokeRequired)
                                {
                                    SC.screens[ii].EveGauges[jj].Obj.Invalidate();
                                }
                                else
                                {
                                    SC.screens[ii].EveGauges[jj].Obj.Invalidate();
                                }
                            }

                            else if ("GaugeGet" == splitData[3])
                            {
                                // Same current-screen or Static gate as the other getters.
                                int updateCurScreen = 0;

                                if (SC.screens[SC.CurrenvelroLia].EveGauges[jj] != null)
                                {
                                    if (SC.screens[SC.CurrenvelroLia].EveGauges[jj].Name == splitData[0])
                                    {
                                        updateCurScreen = 1;
                                    }
                                }
                                if (updateCurScreen == 0)
                                {
                                    if (SC.screens[ii].EveGauges[jj].Static == 0)
                                    {
                                        return null;
                                    }
                                }
                                if (splitData[1] == "VALUE")
                                {
                                    // VALUE is read from the control's Value.
                                    return SC.screens[ii].EveGauges[jj].Obj.Value.ToString();
                                }
                                else if (splitData[1] == "LEFT")
                                {
                                    return SC.screens[ii].EveGauges[jj].Left.ToString();
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    return SC.screens[ii].EveGauges[jj].Top.ToString();
                                }
                                else if (splitData[1] == "COLOR")
                                {
                                    // COLOR and NEEDLE_COLOR both report Pen_Color.
                                    return SC.screens[ii].EveGauges[jj].Pen_Color.ToString();
                                }
                                else if (splitData[1] == "VISIBLE")
                                {
                                    return SC.screens[ii].EveGauges[jj].Visible.ToString();
                                }
                                else if (splitData[1] == "NEEDLE_COLOR")
                                {
                                    return SC.screens[ii].EveGauges[jj].Pen_Color.ToString();
                                }
                                else if (splitData[1] == "NEEDLE_CIRCLE_COLOR")
                                {
                                    return SC.screens[ii].EveGauges[jj].NeedleCenterColor.ToString();
                                }
                            }
                        }
                    }
                    /**************************GaugeSet***************************************/

                    /**************************ListView***************************************/
                    for (int jj = 0; jj < SC.screens[ii].ListViewCount; jj++)
                    {
                        // List views have no current-screen or Static gate; a list view with the
                        // name on any screen answers.
                        if (SC.screens[ii].ListView[jj].Name == splitData[0])
                        {
                            if ("ListViewSetXY" == splitData[3])
                            {
                                if (SC.screens[ii].ListView[jj].Obj.InvokeRequired)
                                {
                                    SC.screens[ii].ListView[jj].Obj.Invoke(new MethodInvoker(delegate
                                    {
                                        // Fields 1 and 2 are the two cell indices and field 4 the
                                        // text, matching the record ListViewSetXY builds in
                                        // CommandParse; non-numeric indices throw.
                                        SC.screens[ii].ListView[jj].Obj.UpdateCellValue(Convert.ToInt32(splitData[1]), Convert.ToInt32(splitData[2]), splitData[4]);
                                    }));
                                }
                                else
                                {
                                    SC.screens[ii].ListView[jj].Obj.UpdateCellValue(Convert.ToInt32(splitData[1]), Convert.ToInt32(splitData[2]), splitData[4]);
                                }
                            }
                            else if ("ListViewGetXY" == splitData[3])
                            {

                                // The cell position is read from fields 1 and 2, as for ListViewSetXY.
                                return SC.screens[ii].ListView[jj].Obj.GetCellValue(Convert.ToInt32(splitData[1]), Convert.ToInt32(splitData[2]));
                            }
                            else if ("ListViewDeleteX" == splitData[3])
                            {
                                if (SC.screens[ii].ListView[jj].Obj.InvokeRequired)
                                {
                                    SC.screens[ii].ListView[jj].Obj.Invoke(new MethodInvoker(delegate
                                    {
                                        // The row number is read from field 2, where
                                        // ListViewDeleteX places it.
                                        SC.screens[ii].ListView[jj].Obj.RemoveXRow(Convert.ToInt32(splitData[2]));
                                    }));
                                }
                                else
                                {
                                    SC.screens[ii].ListView[jj].Obj.RemoveXRow(Convert.ToInt32(splitData[2]));
                                }
                            }
                            else if ("ListViewScrollList" == splitData[3])
                            {
                                if (SC.screens[ii].ListView[jj].Obj.InvokeRequired)
                                {
                                    SC.screens[ii].ListView[jj].Obj.Invoke(new MethodInvoker(delegate
                                    {
                                        // The number is read from field 2, where
                                        // ListViewScrollList places it.
                                        SC.screens[ii].ListView[jj].Obj.ScrollDataGridView(Convert.ToInt32(splitData[2]));
                                    }));
                                }
                                else
                                {
                                    SC.screens[ii].ListView[jj].Obj.ScrollDataGridView(Convert.ToInt32(splitData[2]));
                                }
                            }
                            else if ("ListViewGet" == splitData[3])
                            {
                                if (splitData[1] == "LEFT")
                                {
                                    return SC.screens[ii].ListView[jj].Left.ToString();
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    return SC.screens[ii].ListView[jj].Top.ToString();
                                }
                                else if (splitData[1] == "ROWCOUNT")
                                {
                                    // ROWCOUNT reports one less than dataGridView.Rows.Count, so a
                                    // grid whose Rows collection holds 5 rows reports 4.
                                    return (SC.screens[ii].ListView[jj].Obj.dataGridView.Rows.Count - 1).ToString();
                                }
                                else if (splitData[1] == "COLCOUNT")
                                {
                                    return SC.screens[ii].ListView[jj].Obj.dataGridView.Columns.Count.ToString(); ;
                                }
                                else if (splitData[1].Contains("ROW"))
                                {
                                    // Any other property containing ROW reads RowValues at the
                                    // index utils.ExtractRowNumber returns; a missing list or an
                                    // index past the end gives null.
                                    List<string> rowvalues = SC.screens[ii].ListView[jj].Obj.RowValues;
                                    int rowNumber = utils.ExtractRowNumber(splitData[1]);


                                    if (rowvalues != null && rowvalues.Count > rowNumber)
                                    {
                                        return rowvalues[rowNumber].ToString();
                                    }
                                    else
                                        return null;
                                }
                            }
                            else if ("ListViewDeleteAllRows" == splitData[3])
                            {
                                // Clears all rows through ClearAll, on the owning thread when
                                // needed.
                                if (SC.screens[ii].ListView[jj].Obj.InvokeRequired)
                                {
                                    SC.screens[ii].ListView[jj].Obj.Invoke(new MethodInvoker(delegate
                                    {
                                        SC.screens[ii].ListView[jj].Obj.ClearAll();
                                    }));
                                }
                                else
                                {
                                    SC.screens[ii].ListView[jj].Obj.ClearAll();
                                }
                            }
                            else if ("ListViewSet" == splitData[3] || "ListViewSetSort" == splitData[3])
                            {
                                // Properties are tested in this order; INSERT passes field 2 to
                                // AddRowFromString, and since commas already split the record, a
                                // row given this way contains no commas.
                                if (splitData[1] == "INSERT")
                                {
                                    if (SC.screens[ii].ListView[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].ListView[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].ListView[jj].Obj.AddRowFromString(splitData[2]);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].ListView[jj].Obj.AddRowFromString(splitData[2]);
                                    }
                                }
                                else if (splitData[1] == "LEFT")
                                {
                                    // LEFT and TOP rebuild Location from both stored coordinates.
                                    SC.screens[ii].ListView[jj].Left = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].ListView[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].ListView[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].ListView[jj].Obj.Location = new Point(SC.screens[ii].ListView[jj].Left, SC.screens[ii].ListView[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].ListView[jj].Obj.Location = new Point(SC.screens[ii].ListView[jj].Left, SC.screens[ii].ListView[jj].Top);
                                    }
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    SC.screens[ii].ListView[jj].Top = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].ListView[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].ListView[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].ListView[jj].Obj.Location = new Point(SC.screens[ii].ListView[jj].Left, SC.screens[ii].ListView[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].ListView[jj].Obj.Location = new Point(SC.screens[ii].ListView[jj].Left, SC.screens[ii].ListView[jj].Top);
                                    }
                                }
                                else if (splitData[1] == "DELETE_SELECTED")
                                {
                                    if (SC.screens[ii].ListView[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].ListView[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            // DELETE_SELECTED removes the currently selected row
                                            // through RemoveSelectedRow.
                                            SC.screens[ii].ListView[jj].Obj.RemoveSelectedRow();
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].ListView[jj].Obj.RemoveSelectedRow();
                                    }
                                }
                                else if (splitData[1].Contains("ROW"))
                                {
                                    // A property containing ROW writes field 2 into the selected
                                    // row at the index ExtractRowNumber gives; without a RowValues
                                    // list nothing is written and null is returned.
                                    List<string> rowvalues = SC.screens[ii].ListView[jj].Obj.RowValues;
                                    if (rowvalues == null)
                                    {
                                        return null;
                                    }
                                    if (!splitData[1].Contains("ROW"))
                                    {
                                        return null;
                                    }
                                    int rowNumber = utils.ExtractRowNumber(splitData[1]);


                                    if (SC.screens[ii].ListView[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].ListView[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].ListView[jj].Obj.UpdateCellValue(SC.screens[ii].ListView[jj].Obj.SelectedRowIndex, rowNumber, splitData[2]);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].ListView[jj].Obj.UpdateCellValue(SC.screens[ii].ListView[jj].Obj.SelectedRowIndex, rowNumber, splitData[2]);
                                    }
                                }
                                else if ("ListViewSetSort" == splitData[3])
                                {
                                    if (SC.screens[ii].ListView[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].ListView[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            // ListViewSetSort carries its flag in field 1: 1
                                            // passes true to SortByColumn for column 0, any other
                                            // integer passes false, and non-numeric text throws.
                                            SC.screens[ii].ListView[jj].Obj.SortByColumn(0, Convert.ToInt32(splitData[1]) == 1);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].ListView[jj].Obj.SortByColumn(0, Convert.ToInt32(splitData[1]) == 1);
                                    }
                                }
                                else if (splitData[1] == "VISIBLE" || splitData[1] == "VIS")
                                {
                                    // The value is upper-cased; other values leave Visible
                                    // unchanged.
                                    splitData[2] = utils.ConvertToEnglishUpperCase(splitData[2]);
                                    if (splitData[2] == "TRUE") SC.screens[ii].ListView[jj].Visible = 1;
                                    else if (splitData[2] == "FALSE") SC.screens[ii].ListView[jj].Visible = 0;
                                    else if (splitData[2] == "1") SC.screens[ii].ListView[jj].Visible = 1;
                                    else if (splitData[2] == "0") SC.screens[ii].ListView[jj].Visible = 0;
                                    if (SC.screens[ii].ListView[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].ListView[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].ListView[jj].Obj.Visible = SC.screens[ii].ListView[jj].Visible == 1;
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].ListView[jj].Obj.Visible = SC.screens[ii].ListView[jj].Visible == 1;
                                    }
                                }
                                // Any matching ListViewSet or ListViewSetSort ends with Invalidate
                                // on the calling thread.
                                if (SC.screens[ii].ListView[jj].Obj.InvokeRequired)
                                {
                                    SC.screens[ii].ListView[jj].Obj.Invalidate();
                                }
                                else
                                {
                                    SC.screens[ii].ListView[jj].Obj.Invalidate();
                                }

                            }
                        }
                    }
                    /**************************ListView***************************************/
                    /**************************Picoc Variables***************************************/
                    for (int jj = 0; jj < SC.screens[ii].PicocVariablesCount; jj++)
                    {
                        // Screen variables are typed: type 0 is read from Data1, type 1 from Data2
                        // and type 2 from Data3. Reads return the type and value joined by a
                        // comma, so a type-1 variable holding 42 gives 1,42.
                        if (SC.screens[ii].PicocVariables[jj].Name == splitData[0])
                        {
                            if ("VarGet" == splitData[3])
                            {
                                if (SC.screens[ii].PicocVariables[jj].Type == 0)
                                {
                                    // In Mode 1 the value text is also sent through the serial
                                    // manager in the same header, ASCII, trailer frame used for
                                    // captions.
                                    if (SC.Mode == 1)
                                    {
                                        byte header = 0x01; // Example header
                                        string stringData = SC.screens[ii].PicocVariables[jj].Data1;
                                        byte footerByte1 = 0x7E;
                                        byte footerByte2 = 0x6F;


                                        byte[] message = utils.CombineBytes(new byte[] { header }, Encoding.ASCII.GetBytes(stringData), new byte[] { footerByte1, footerByte2 });

                                        SC.serialManager.SendDataBytes(message);
                                    }
                                    return SC.screens[ii].PicocVariables[jj].Type.ToString() + "," + SC.screens[ii].PicocVariables[jj].Data1;
                                }
                                else if (SC.screens[ii].PicocVariables[jj].Type == 1)
                                {
                                    if (SC.Mode == 1)
                                    {
                                        byte header = 0x01; // Example header
                                        string stringData = SC.screens[ii].PicocVariables[jj].Data2.ToString(CultureInfo.InvariantCulture);
                                        byte footerByte1 = 0x7E;
                                        byte footerByte2 = 0x6F;


                                        byte[] message = utils.CombineBytes(new byte[] { header }, Encoding.ASCII.GetBytes(stringData), new byte[] { footerByte1, footerByte2 });

                                        SC.serialManager.SendDataBytes(message);
                                    }
                                    return SC.screens[ii].PicocVariables[jj].Type.ToString() + "," + SC.screens[ii].PicocVariables[jj].Data2.ToString(CultureInfo.InvariantCulture);
                                }
                                else if (SC.screens[ii].PicocVariables[jj].Type == 2)
                                {
                                    if (SC.Mode == 1)
                                    {
                                        byte header = 0x01; // Example header
                                        // The invariant culture keeps the number format fixed, so
                                        // 3.5 never becomes 3,5, which would also collide with the
                                        // comma that separates type and value.
                                        string stringData = SC.screens[ii].PicocVariables[jj].Data3.ToString(CultureInfo.InvariantCulture);
                                        byte footerByte1 = 0x7E;
                                        byte footerByte2 = 0x6F;


                                        byte[] message = utils.CombineBytes(new byte[] { header }, Encoding.ASCII.GetBytes(stringData), new byte[] { footerByte1, footerByte2 });

                                        SC.serialManager.SendDataBytes(message);
                                    }
                                    return SC.screens[ii].PicocVariables[jj].Type.ToString() + "," + SC.screens[ii].PicocVariables[jj].Data3.ToString(CultureInfo.InvariantCulture);
                                }
                            }
                            else if ("VarSet" == splitData[3])
                            {
                                // Screen VarSet writes string variables as given and leaves type-2
                                // variables unchanged; VarSetf handles those.
                                if (SC.screens[ii].PicocVariables[jj].Type == 0) SC.screens[ii].PicocVariables[jj].Data1 = splitData[1];
                                // On a type-1 variable VarSet stores the character code of the
                                // first character of field 1, so 7 stores 55 and A stores 65;
                                // VarSeti parses the whole integer instead. An empty field 1
                                // throws on the index.
                                if (SC.screens[ii].PicocVariables[jj].Type == 1) SC.screens[ii].PicocVariables[jj].Data2 = splitData[1].ToCharArray()[0];
                            }
                            else if ("VarSeti" == splitData[3])
                            {
                                if (SC.screens[ii].PicocVariables[jj].Type == 1) SC.screens[ii].PicocVariables[jj].Data2 = Convert.ToInt32(splitData[1]);
                            }
                            else if ("VarSetf" == splitData[3])
                            {
                                // VarSetf parses field 1 with the invariant culture, so 2.5 is
                                // read the same on any locale; other types ignore it.
                                if (SC.screens[ii].PicocVariables[jj].Type == 2) SC.screens[ii].PicocVariables[jj].Data3 = Convert.ToDouble(splitData[1], CultureInfo.InvariantCulture);
                            }
                            else if ("LocalIntVarSet" == splitData[3])
                            {

                                // The Local operations act only when the stored type matches; with
                                // a wrong type a set does nothing and a get falls through, so the
                                // search continues and may end in null.
                                if (SC.screens[ii].PicocVariables[jj].Type == 1) SC.screens[ii].PicocVariables[jj].Data2 = Convert.ToInt32(splitData[1]);

                            }
                            else if ("LocalIntVarGet" == splitData[3])
                            {
                                if (SC.screens[ii].PicocVariables[jj].Type == 1)
                                {
                                    return SC.screens[ii].PicocVariables[jj].Type.ToString() + "," + SC.screens[ii].PicocVariables[jj].Data2.ToString(CultureInfo.InvariantCulture);
                                }
                            }
                            else if ("LocalStdVarSet" == splitData[3])
                            {
                                if (SC.screens[ii].PicocVariables[jj].Type == 0) SC.screens[ii].PicocVariables[jj].Data1 = splitData[1];
                            }
                            else if ("LocalStdVarGet" == splitData[3])
                            {
                                if (SC.screens[ii].PicocVariables[jj].Type == 0)
                                {
                                    return SC.screens[ii].PicocVariables[jj].Type.ToString() + "," + SC.screens[ii].PicocVariables[jj].Data1;
                                }
                            }
                            else if ("LocalStdVarSet" == splitData[3])
                            {
                                if (SC.screens[ii].PicocVariables[jj].Type == 0) SC.screens[ii].PicocVariables[jj].Data1 = splitData[1];
                            }
                            else if ("LocalDoubleVarGet" == splitData[3])
                            {
                                if (SC.screens[ii].PicocVariables[jj].Type == 2)
                                {
                                    return SC.screens[ii].PicocVariables[jj].Type.ToString() + "," + SC.screens[ii].PicocVariables[jj].Data3.ToString(CultureInfo.InvariantCulture);
                                }
                            }
                        }
                    }
                }
                // Global variables are searched inside the screen loop, once per screen slot,
                // after that screen's controls and before its graphs; a get returns on the first
                // pass that finds the name, and a set simply writes the same value again on later
                // passes.
                if (SC.GlobalPicocVariables != null)
                {
                    for (int jj = 0; jj < SC.GlobalPicocVariables.Length; jj++)
                    {
                        // Null slots in the global list are skipped before the name is read.
                        if (SC.GlobalPicocVariables[jj] == null)
                        {
                            continue;
                        }
                        if (SC.GlobalPicocVariables[jj].Name == splitData[0])
                        {
                            if ("VarGet" == splitData[3])
                            {
                                if (SC.GlobalPicocVariables[jj].Type == 0)
                                {
                                    if (SC.Mode == 1)
                                    {
                                        byte header = 0x01; // Example header
                                        string stringData = SC.GlobalPicocVariables[jj].Data1;
                                        byte footerByte1 = 0x7E;
                                        byte footerByte2 = 0x6F;


                                        byte[] message = utils.CombineBytes(new byte[] { header }, Encoding.ASCII.GetBytes(stringData), new byte[] { footerByte1, footerByte2 });

                                        SC.serialManager.SendDataBytes(message);
                                    }
                                    return SC.GlobalPicocVariables[jj].Type.ToString() + "," + SC.GlobalPicocVariables[jj].Data1;
                                }
                                else if (SC.GlobalPicocVariables[jj].Type == 1)
                                {
                                    if (SC.Mode == 1)
                                    {
                                        byte header = 0x01; // Example header
                                        string stringData = SC.GlobalPicocVariables[jj].Data2.ToString(CultureInfo.InvariantCulture);
                                        byte footerByte1 = 0x7E;
                                        byte footerByte2 = 0x6F;


                                        byte[] message = utils.CombineBytes(new byte[] { header }, Encoding.ASCII.GetBytes(stringData), new byte[] { footerByte1, footerByte2 });

                                        SC.serialManager.SendDataBytes(message);
                                    }
                                    return SC.GlobalPicocVariables[jj].Type.ToString() + "," + SC.GlobalPicocVariables[jj].Data2.ToString(CultureInfo.InvariantCulture);
                                }
                                else if (SC.GlobalPicocVariables[jj].Type == 2)
                                {
                                    if (SC.Mode == 1)
                                    {
                                        byte header = 0x01; // Example header
                                        string stringData = SC.GlobalPicocVariables[jj].Data3.ToString(CultureInfo.InvariantCulture);
                                        byte footerByte1 = 0x7E;
                                        byte footerByte2 = 0x6F;


                                        byte[] message = utils.CombineBytes(new byte[] { header }, Encoding.ASCII.GetBytes(stringData), new byte[] { footerByte1, footerByte2 });

                                        SC.serialManager.SendDataBytes(message);
                                    }
                                    return SC.GlobalPicocVariables[jj].Type.ToString() + "," + SC.GlobalPicocVariables[jj].Data3.ToString(CultureInfo.InvariantCulture);
                                }
                            }
                            else if ("VarSet" == splitData[3])
                            {
                                // Global VarSet also covers type 2, parsing field 1 as an
                                // invariant-culture double, while type 1 still takes the first
                                // character's code as for screen variables.
                                if (SC.GlobalPicocVariables[jj].Type == 0)
                                {
                                    SC.GlobalPicocVariables[jj].Data1 = splitData[1];
                                }
                                if (SC.GlobalPicocVariables[jj].Type == 1)
                                {
                                    SC.GlobalPicocVariables[jj].Data2 = splitData[1].ToCharArray()[0];
                                }
                                if (SC.GlobalPicocVariables[jj].Type == 2)
                                {
                                    SC.GlobalPicocVariables[jj].Data3 = Convert.ToDouble(splitData[1], CultureInfo.InvariantCulture);

                                }
                            }
                            else if ("VarSeti" == splitData[3])
                            {
                                if (SC.GlobalPicocVariables[jj].Type == 1)
                                {
                                    SC.GlobalPicocVariables[jj].Data2 = Convert.ToInt32(splitData[1]);
                                }
                            }
                            else if ("VarSetf" == splitData[3])
                            {
                                if (SC.GlobalPicocVariables[jj].Type == 2)
                                {
                                    SC.GlobalPicocVariables[jj].Data3 = Convert.ToDouble(splitData[1], CultureInfo.InvariantCulture);

                                }
                            }

                            else if ("GlobalStdVarSet" == splitData[3])
                            {
                                // The Global operations mirror the Local ones for the three types,
                                // but search only this list.
                                if (SC.GlobalPicocVariables[jj].Type == 0)
                                {
                                    SC.GlobalPicocVariables[jj].Data1 = splitData[1];
                                }
                            }
                            else if ("GlobalStdVarGet" == splitData[3])
                            {
                                if (SC.GlobalPicocVariables[jj].Type == 0)
                                {
                                    return SC.GlobalPicocVariables[jj].Type.ToString() + "," + SC.GlobalPicocVariables[jj].Data1;
                                }
                            }
                            else if ("GlobalIntVarSet" == splitData[3])
                            {
                                if (SC.GlobalPicocVariables[jj].Type == 1)
                                {
                                    SC.GlobalPicocVariables[jj].Data2 = Convert.ToInt32(splitData[1]);
                                }
                            }
                            else if ("GlobalIntVarGet" == splitData[3])
                            {
                                if (SC.GlobalPicocVariables[jj].Type == 1)
                                {
                                    return SC.GlobalPicocVariables[jj].Type.ToString() + "," + SC.GlobalPicocVariables[jj].Data2.ToString(CultureInfo.InvariantCulture);
                                }
                            }
                            else if ("GlobalDoubleVarSet" == splitData[3])
                            {
                                if (SC.GlobalPicocVariables[jj].Type == 2)
                                {
                                    SC.GlobalPicocVariables[jj].Data3 = Convert.ToDouble(splitData[1], CultureInfo.InvariantCulture);

                                }
                            }

                            else if ("GlobalDoubleVarGet" == splitData[3])
                            {
                                if (SC.GlobalPicocVariables[jj].Type == 2)
                                {
                                    return SC.GlobalPicocVariables[jj].Type.ToString() + "," + SC.GlobalPicocVariables[jj].Data3.ToString(CultureInfo.InvariantCulture);
                                }
                            }
                        }
                    }
                }
                /**************************Picoc Variables***************************************/
                if (SC.screens[ii] != null)
                {
                    /**************************GraphSet***************************************/
                    for (int jj = 0; jj < SC.screens[ii].GraphCount; jj++)
                    {
                        // Graphs are searched last in each screen pass, after the global
                        // variables; entries below GraphCount are read without a null check.
                        if (SC.screens[ii].Graph[jj].Name == splitData[0])
                        {
                            if ("GraphSet" == splitData[3])
                            {
                                if (splitData[1] == "LEFT")
                                {
                                    // LEFT and TOP rebuild Location from both stored coordinates.
                                    SC.screens[ii].Graph[jj].Left = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].Graph[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Graph[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].Graph[jj].Obj.Location = new Point(SC.screens[ii].Graph[jj].Left, SC.screens[ii].Graph[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Graph[jj].Obj.Location = new Point(SC.screens[ii].Graph[jj].Left, SC.screens[ii].Graph[jj].Top);
                                    }
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    SC.screens[ii].Graph[jj].Top = Convert.ToInt32(splitData[2]);
                                    if (SC.screens[ii].Graph[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Graph[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].Graph[jj].Obj.Location = new Point(SC.screens[ii].Graph[jj].Left, SC.screens[ii].Graph[jj].Top);
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Graph[jj].Obj.Location = new Point(SC.screens[ii].Graph[jj].Left, SC.screens[ii].Graph[jj].Top);
                                    }
                                }
                                else if (splitData[1] == "VISIBLE" || splitData[1] == "VIS")
                                {
                                    // The value is upper-cased first; other values leave Visible
                                    // unchanged.
                                    splitData[2] = utils.ConvertToEnglishUpperCase(splitData[2]);
                                    if (splitData[2] == "TRUE") SC.screens[ii].Graph[jj].Visible = 1;
                                    else if (splitData[2] == "FALSE") SC.screens[ii].Graph[jj].Visible = 0;
                                    else if (splitData[2] == "1") SC.screens[ii].Graph[jj].Visible = 1;
                                    else if (splitData[2] == "0") SC.screens[ii].Graph[jj].Visible = 0;
                                    if (SC.screens[ii].Graph[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Graph[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].Graph[jj].Obj.Visible = SC.screens[ii].Graph[jj].Visible == 1;
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Graph[jj].Obj.Visible = SC.screens[ii].Graph[jj].Visible == 1;
                                    }
                                }
                                else if (splitData[1] == "LINE0_COLOR")
                                {
                                    if (splitData[2][0] == '#')
                                    {
                                        string hexValue = splitData[2].Substring(1);
                                        int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                        // LINE0_COLOR is stored in Line1_Color and drives series
                                        // 0; each LINEn_COLOR maps to Line(n+1)_Color and
                                        // SetLineColor(n).
                                        SC.screens[ii].Graph[jj].Line1_Color = colorHandle;
                                    }
                                    else
                                    {
                                        int colorHandle = int.Parse(splitData[2]);
                                        SC.screens[ii].Graph[jj].Line1_Color = colorHandle;
                                    }
                                    if (SC.screens[ii].Graph[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Graph[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].Graph[jj].Obj.SetLineColor(0, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].Graph[jj].Line1_Color))));
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Graph[jj].Obj.SetLineColor(0, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].Graph[jj].Line1_Color))));
                                    }
                                }
                                else if (splitData[1] == "LINE1_COLOR")
                                {
                                    if (splitData[2][0] == '#')
                                    {
                                        string hexValue = splitData[2].Substring(1);
                                        int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                        SC.screens[ii].Graph[jj].Line2_Color = colorHandle;
                                    }
                                    else
                                    {
                                        int colorHandle = int.Parse(splitData[2]);
                                        SC.screens[ii].Graph[jj].Line2_Color = colorHandle;
                                    }
                                    if (SC.screens[ii].Graph[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Graph[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].Graph[jj].Obj.SetLineColor(1, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].Graph[jj].Line2_Color))));
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Graph[jj].Obj.SetLineColor(1, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].Graph[jj].Line2_Color))));
                                    }
                                }
                                else if (splitData[1] == "LINE2_COLOR")
                                {
                                    if (splitData[2][0] == '#')
                                    {
                                        string hexValue = splitData[2].Substring(1);
                                        int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                        SC.screens[ii].Graph[jj].Line3_Color = colorHandle;
                                    }
                                    else
                                    {
                                        int colorHandle = int.Parse(splitData[2]);
                                        SC.screens[ii].Graph[jj].Line3_Color = colorHandle;
                                    }
                                    if (SC.screens[ii].Graph[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Graph[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].Graph[jj].Obj.SetLineColor(2, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].Graph[jj].Line3_Color))));
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Graph[jj].Obj.SetLineColor(2, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].Graph[jj].Line3_Color))));
                                    }
                                }
                                else if (splitData[1] == "LINE3_COLOR")
                                {
                                    if (splitData[2][0] == '#')
                                    {
                                        string hexValue = splitData[2].Substring(1);
                                        int colorHandle = int.Parse(hexValue, NumberStyles.HexNumber);
                                        SC.screens[ii].Graph[jj].Line4_Color = colorHandle;
                                    }
                                    else
                                    {
                                        int colorHandle = int.Parse(splitData[2]);
                                        SC.screens[ii].Graph[jj].Line4_Color = colorHandle;
                                    }
                                    if (SC.screens[ii].Graph[jj].Obj.InvokeRequired)
                                    {
                                        SC.screens[ii].Graph[jj].Obj.Invoke(new MethodInvoker(delegate
                                        {
                                            SC.screens[ii].Graph[jj].Obj.SetLineColor(3, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].Graph[jj].Line4_Color))));
                                        }));
                                    }
                                    else
                                    {
                                        SC.screens[ii].Graph[jj].Obj.SetLineColor(3, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[ii].Graph[jj].Line4_Color))));
                                    }
                                }
                                // After any GraphSet both paths call Invalidate on the calling
                                // thread.
                                if (SC.screens[ii].Graph[jj].Obj.InvokeRequired)
                                {
                                    SC.screens[ii].Graph[jj].Obj.Invalidate();
                                }
                                else
                                {
                                    SC.screens[ii].Graph[jj].Obj.Invalidate();
                                }
                            }
                            else if ("GRAPH_Clear" == splitData[3])
                            {
                                if (SC.screens[ii].Graph[jj].Obj.InvokeRequired)
                                {
                                    SC.screens[ii].Graph[jj].Obj.Invoke(new MethodInvoker(delegate
                                    {
                                        // Clears the points of the first four series of chart1, so
                                        // it must hold at least four series or the index throws.
                                        SC.screens[ii].Graph[jj].Obj.chart1.Series[0].Points.Clear();
                                        SC.screens[ii].Graph[jj].Obj.chart1.Series[1].Points.Clear();
                                        SC.screens[ii].Graph[jj].Obj.chart1.Series[2].Points.Clear();
                                        SC.screens[ii].Graph[jj].Obj.chart1.Series[3].Points.Clear();
                                    }));
                                }
                                else
                                {
                                    SC.screens[ii].Graph[jj].Obj.chart1.Series[0].Points.Clear();
                                    SC.screens[ii].Graph[jj].Obj.chart1.Series[1].Points.Clear();
                                    SC.screens[ii].Graph[jj].Obj.chart1.Series[2].Points.Clear();
                                    SC.screens[ii].Graph[jj].Obj.chart1.Series[3].Points.Clear();


                                }
                            }
                            else if ("GRAPH_AddValue" == splitData[3])
                            {
                                if (splitData[1] == "0")
                                {
                                    SC.screens[ii].Graph[jj].Line1_Val = Convert.ToInt32(splitData[2]) + SC.screens[ii].Graph[jj].Y_Offset;

                                }
                                else if (splitData[1] == "1")
                                {
                                    SC.screens[ii].Graph[jj].Line2_Val = Convert.ToInt32(splitData[2]) + SC.screens[ii].Graph[jj].Y_Offset;

                                }
                                // Separate if statements from the two above, but the values are
                                // distinct, so at most one line is updated; any other index
                                // updates none.
                                if (splitData[1] == "2")
                                {
                                    SC.screens[ii].Graph[jj].Line3_Val = Convert.ToInt32(splitData[2]) + SC.screens[ii].Graph[jj].Y_Offset;
                                }
                                if (splitData[1] == "3")
                                {
                                    SC.screens[ii].Graph[jj].Line4_Val = Convert.ToInt32(splitData[2]) + SC.screens[ii].Graph[jj].Y_Offset;
                                }

                                // A point is added for all four lines at once from each line's
                                // last stored value, so lines not named in this call repeat their
                                // previous value. With Line1_Val 3 and the 15 above, the point is
                                // 3, 15, Line3_Val, Line4_Val.
                                if (SC.screens[ii].Graph[jj].Obj.InvokeRequired)
                                {
                                    // Invoke waits for the point to be added, so GraphLineUpdate
                                    // below always runs after AddDataPoint.
                                    SC.screens[ii].Graph[jj].Obj.Invoke(new Action(() =>
                                    SC.screens[ii].Graph[jj].Obj.AddDataPoint(new double[] { SC.screens[ii].Graph[jj].Line1_Val, SC.screens[ii].Graph[jj].Line2_Val, SC.screens[ii].Graph[jj].Line3_Val, SC.screens[ii].Graph[jj].Line4_Val })));
                                }
                                else
                                {
                                    SC.screens[ii].Graph[jj].Obj.AddDataPoint(new double[] { SC.screens[ii].Graph[jj].Line1_Val, SC.screens[ii].Graph[jj].Line2_Val, SC.screens[ii].Graph[jj].Line3_Val, SC.screens[ii].Graph[jj].Line4_Val });
                                }

                                if (SC.screens[ii].Graph[jj].Obj.InvokeRequired)
                                {

                                    // GraphLineUpdate runs after the new point is in place, on the
                                    // owning thread when needed.
                                    SC.screens[ii].Graph[jj].Obj.Invoke(new Action(() => SC.screens[ii].Graph[jj].Obj.GraphLineUpdate()));

                                }
                                else
                                {
                                    SC.screens[ii].Graph[jj].Obj.GraphLineUpdate();
                                }
                            }
                            // GraphGet is tested with a new if after the set branches and has no
                            // current-screen or Static gate; its LINEn_COLOR names map to
                            // Line(n+1)_Color as in GraphSet.
                            if ("GraphGet" == splitData[3])
                            {
                                if (splitData[1] == "LEFT")
                                {
                                    return SC.screens[ii].Graph[jj].Left.ToString();
                                }
                                else if (splitData[1] == "TOP")
                                {
                                    return SC.screens[ii].Graph[jj].Top.ToString();
                                }
                                else if (splitData[1] == "VISIBLE" || splitData[1] == "VIS")
                                {
                                    return SC.screens[ii].Graph[jj].Visible.ToString();
                                }
                                else if (splitData[1] == "LINE0_COLOR")
                                {
                                    return SC.screens[ii].Graph[jj].Line1_Color.ToString();
                                }
                                else if (splitData[1] == "LINE1_COLOR")
                                {
                                    return SC.screens[ii].Graph[jj].Line2_Color.ToString();
                                }
                                else if (splitData[1] == "LINE2_COLOR")
                                {
                                    return SC.screens[ii].Graph[jj].Line3_Color.ToString();
                                }
                                else if (splitData[1] == "LINE3_COLOR")
                                {
                                    return SC.screens[ii].Graph[jj].Line4_Color.ToString();
                                }
                            }
                        }
                    }
                }

            }
            // Reached when no branch returned: after a set operation, or when nothing matched the
            // name in field 0 together with the operation in field 3.
            return null;
        }

    }
}
