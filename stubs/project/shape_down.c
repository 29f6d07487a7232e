LabelSets("Label1", "Shape");
