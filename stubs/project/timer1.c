int n = value_of(VarGet("Counter")) + 1;
VarSeti("Counter", n);
GaugeSet("Gauge1", "VALUE", VarGet("Counter") + 2);
