VarSeti("Visits", value_of(VarGet("Visits")) + 1);
GRAPH_AddValue("Graph1", "0", "40");
printf("Second OnStart\n");
