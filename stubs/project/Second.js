{"CalleDorFormSave":{"Controls":[
{"Screen":{"Name":"Second","Width":480,"Height":320,"BgColor":4210816,"AcilisLogoMS":0,"OnStart":"second_start.c","Functions":"functions.c","Rotate":"0"}},
{"Button":{"OwnerScreen":"Second","Name":"Back","Left":10,"Top":10,"Width":100,"Height":40,"Center":1,"Caption":"Back","FontName":"Roboto","FontHandle":12,"Font_Color":0,"Visible":1,"Active":1,"Color":16776960,"ColorTo":16776960,"Press_Color":16777215,"Press_ColorTo":16777215,"Gradient":0,"Static":0,"Pen_Color":0,"Pen_Width":1,"Order":0,"OnDown":"","OnUp":"back_up.c","PushPull":0,"PressFontColor":0,"PressCaption":""}},
{"Label":{"OwnerScreen":"Second","Name":"Label3","Left":120,"Top":20,"Caption":"Second","Keyboard":"","FontHandle":14,"Font_Color":16777215,"Center":1,"Visible":1,"Active":0,"Static":0,"Order":1}},
{"EGraph":{"OwnerScreen":"Second","Name":"Graph1","Left":10,"Top":70,"Width":300,"Height":150,"Visible":1,"Grid_Vis":1,"Grid_X_Size":10,"Grid_Y_Size":25,"Align":0,"Scale_Multiple":1,"Scale_Tick_Distance":25,"Scale_Offset":0,"Y_Offset":0,"Line_Count":4,"Line1_Color":65280,"Line2_Color":16711680,"Line3_Color":65535,"Line4_Color":16776960,"Header_Font":"Roboto","Header_Font_Size":10,"Header_Color":16777215,"Header_Label":"Levels","Order":2,"Static":0}},
{"PicocVariable":{"Name":"Visits","Data1":"","Data2":"0","Type":"1"}}
]}}
