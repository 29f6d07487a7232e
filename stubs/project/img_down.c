ProgressBarSeti("Progress1", 80);
