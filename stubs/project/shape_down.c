LabelSets("Label1", "Shape");
printf("Shape down\n");
