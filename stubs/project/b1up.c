LabelSets("LabelBox2", "Released");
printf("Button1 up\n");
