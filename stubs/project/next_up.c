ChangeScreenSet("Second");
