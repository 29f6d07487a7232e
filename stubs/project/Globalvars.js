{"CalleDorFormSave":{"Controls":[
{"GlobalPicocVariable":{"Name":"G_Name","Data1":"Sample","Data2":"","Type":"0"}},
{"GlobalPicocVariable":{"Name":"G_Count","Data1":"","Data2":"0","Type":"1"}},
{"GlobalPicocVariable":{"Name":"G_Level","Data1":"","Data2":"2.5","Type":"2"}}
]}}
