VarSeti("G_Count", value_of(VarGet("G_Count")) + 1);
