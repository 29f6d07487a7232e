{"CalleDorFormSave":{"Controls":[
{"Timer":{"name":"GTimer1","Interval":1000,"Enable":"1","event":"gtimer.c"}}
]}}
