ChangeScreenSet("Main");
