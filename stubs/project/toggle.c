printf("Toggle %s\n", ToggleGet("Toggle1", "STATE", ""));
