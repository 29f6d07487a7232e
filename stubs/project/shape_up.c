printf("Shape up\n");
