int i, sum = 0;
for (i = 1; i <= 4; i++)
    sum += square(i);
LabelSeti("Label1", sum);
