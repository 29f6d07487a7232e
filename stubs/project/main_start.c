printf("Main OnStart, title %s\n", VarGet("Title"));
