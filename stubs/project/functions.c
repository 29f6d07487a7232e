/* Functions file of the sample screens: included before every script of a screen. */
int square(int x)
{
    return x * x;
}

/* VarGet answers "type,value"; this gives the value as a number. */
int value_of(char *reply)
{
    char *comma = strchr(reply, ',');
    return atoi(comma ? comma + 1 : reply);
}
