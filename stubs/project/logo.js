{"CalleDorFormSave":{"Controls":[
{"Screen":{"Name":"logo","Width":480,"Height":320,"BgColor":0,"AcilisLogoMS":800,"OnStart":"","Functions":"functions.c","Rotate":"0"}},
{"Label":{"OwnerScreen":"logo","Name":"LogoText","Left":180,"Top":140,"Caption":"ElvaVia","Keyboard":"","FontHandle":20,"Font_Color":16777215,"Center":1,"Visible":1,"Active":0,"Static":0,"Order":0}}
]}}
