LabelSets("LabelBox2", KeypadAlpha("Name"));
