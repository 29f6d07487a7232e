printf("Image up\n");
