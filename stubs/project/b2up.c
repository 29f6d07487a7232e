printf("Button2 off\n");
