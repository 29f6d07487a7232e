/* Stand-in for the script API of the maker's native PicocCLR (picoc) wrapper, for Debian's tcc.
 * Each call builds the comma-separated command string that PicocParser.CommandParse builds for
 * the same call (name, property, value, operation, extra), sends it to the simulator's command
 * server on 127.0.0.1:8888 and returns the reply as text ("" when there is none). printf goes
 * to the printf server on 127.0.0.1:8891. */
#ifndef PICOC_API_H
#define PICOC_API_H

#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdarg.h>
#include <ctype.h>
#include <unistd.h>
#include <sys/socket.h>
#include <netinet/in.h>
#include <arpa/inet.h>

/* One connection a call: send the text, then read the reply until the server closes. */
static char *picoc_send(int port, const char *text)
{
    char reply[4096];
    int used = 0, got;
    struct sockaddr_in addr;
    int fd = socket(AF_INET, SOCK_STREAM, 0);
    memset(&addr, 0, sizeof addr);
    addr.sin_family = AF_INET;
    addr.sin_port = htons(port);
    addr.sin_addr.s_addr = inet_addr("127.0.0.1");
    if (fd < 0 || connect(fd, (struct sockaddr *)&addr, sizeof addr) < 0)
    {
        if (fd >= 0) close(fd);
        return strdup("");
    }
    send(fd, text, strlen(text), 0);
    shutdown(fd, SHUT_WR);
    while (used < (int)sizeof reply - 1 && (got = recv(fd, reply + used, sizeof reply - 1 - used, 0)) > 0)
        used += got;
    close(fd);
    reply[used] = 0;
    return strdup(reply);
}

static char *picoc_cmd(const char *format, ...)
{
    char text[1024];
    va_list args;
    va_start(args, format);
    vsnprintf(text, sizeof text, format, args);
    va_end(args);
    return picoc_send(8888, text);
}

static int picoc_printf(const char *format, ...)
{
    char text[1024];
    int n;
    va_list args;
    va_start(args, format);
    n = vsnprintf(text, sizeof text, format, args);
    va_end(args);
    free(picoc_send(8891, text));
    return n;
}
#define printf picoc_printf

/* Three operands: the property is upper-cased, as CommandParse does. */
static char *picoc_cmd3(const char *name, const char *property, const char *value, const char *operation)
{
    char upper[256];
    int i;
    for (i = 0; property[i] && i < (int)sizeof upper - 1; i++)
        upper[i] = toupper((unsigned char)property[i]);
    upper[i] = 0;
    return picoc_cmd("%s,%s,%s,%s,,", name, upper, value, operation);
}

#define PICOC_OP1(fn, op) char *fn(char *a) { return picoc_cmd("%s,,,%s,,", a, op); }
#define PICOC_OP3(fn, op) char *fn(char *a, char *b, char *c) { return picoc_cmd3(a, b, c, op); }
#define PICOC_NONE2(fn) char *fn(char *a, char *b) { return strdup(""); }

/* One operand: "X,,,Op,," */
PICOC_OP1(ChangeScreenSet, "ChangeScreenSet")
PICOC_OP1(CsS, "ChangeScreenSet")
PICOC_OP1(AudioVolumeSet, "AudioVolumeSet")
PICOC_OP1(BuzzerSet, "BuzzerSet")
PICOC_OP1(VariableSave, "VariableSave")
PICOC_OP1(VarSave, "VarSave")
PICOC_OP1(FunctionsResponseSet, "FunctionsResponseSet")
PICOC_OP1(BacklightSet, "BacklightSet")
PICOC_OP1(GRAPH_Clear, "GRAPH_Clear")
PICOC_OP1(Run, "Run")
PICOC_OP1(ListViewDeleteAllRows, "ListViewDeleteAllRows")

/* Two operands */
char *LabelSets(char *name, char *text) { return picoc_cmd("%s,TEXT,%s,LabelSet,,", name, text); }
char *LabelSeti(char *name, int value) { return picoc_cmd("%s,TEXT,%d,LabelSet,,", name, value); }
char *LabelSetd(char *name, double value) { return picoc_cmd("%s,TEXT,%g,LabelSet,,", name, value); }
char *LabelSetf(char *name, double value) { return picoc_cmd("%s,TEXT,%g,LabelSet,,", name, value); }
char *VarGet(char *name) { return picoc_cmd("%s,null,,VarGet,,", name); }
char *VarSet(char *name, char *value) { return picoc_cmd("%s,%s,,VarSet,,", name, value); }
char *VarSeti(char *name, int value) { return picoc_cmd("%s,%d,,VarSeti,,", name, value); }
char *VarSetC(char *name, char *value) { return picoc_cmd("%s,%s,,VarSetC,,", name, value); }
char *VarSetf(char *name, double value) { return picoc_cmd("%s,%g,,VarSetf,,", name, value); }
char *ProgressBarSeti(char *name, int value) { return picoc_cmd("%s,VALUE,%d,ProgressBarSet,,", name, value); }
char *ButtonSeti(char *name, int value) { return picoc_cmd("%s,TEXT,%d,ButtonSet,,", name, value); }
char *ButtonSetd(char *name, double value) { return picoc_cmd("%s,TEXT,%g,ButtonSet,,", name, value); }
char *ListViewDeleteX(char *name, int row) { return picoc_cmd("%s,,%d,ListViewDeleteX,,", name, row); }
char *ListViewScrollList(char *name, int step) { return picoc_cmd("%s,,%d,ListViewScrollList,,", name, step); }
char *ListViewSetSort(char *name, int direction) { return picoc_cmd("%s,%d,,ListViewSetSort,,", name, direction); }
/* Device calls for which CommandParse builds no command */
PICOC_NONE2(AudioPlay)
PICOC_NONE2(timeSet)
PICOC_NONE2(GPIO_Write)
PICOC_NONE2(GPIO_Read)
PICOC_NONE2(ADC_Read)

/* Three operands: "name,PROPERTY,value,Op,," with the aliases' full names */
PICOC_OP3(ButtonSet, "ButtonSet")
PICOC_OP3(BtnS, "ButtonSet")
PICOC_OP3(ButtonGet, "ButtonGet")
PICOC_OP3(BtnG, "ButtonGet")
PICOC_OP3(TimerSet, "TimerSet")
PICOC_OP3(TmrS, "TimerSet")
PICOC_OP3(GaugeSet, "GaugeSet")
PICOC_OP3(GgS, "GaugeSet")
PICOC_OP3(GaugeGet, "GaugeGet")
PICOC_OP3(SliderSet, "SliderSet")
PICOC_OP3(SlS, "SliderSet")
PICOC_OP3(SliderGet, "SliderGet")
PICOC_OP3(SlGet, "SliderGet")
PICOC_OP3(LabelSet, "LabelSet")
PICOC_OP3(LblS, "LabelSet")
PICOC_OP3(LabelGet, "LabelGet")
PICOC_OP3(LGet, "LabelGet")
PICOC_OP3(ListViewGet, "ListViewGet")
PICOC_OP3(ListViewSet, "ListViewSet")
PICOC_OP3(ToggleSet, "ToggleSet")
PICOC_OP3(ToggleGet, "ToggleGet")
PICOC_OP3(ImageSet, "ImageSet")
PICOC_OP3(ImS, "ImageSet")
PICOC_OP3(ImageGet, "ImageGet")
PICOC_OP3(ImG, "ImageGet")
PICOC_OP3(ShapeSet, "ShapeSet")
PICOC_OP3(ShapeGet, "ShapeGet")
PICOC_OP3(ProgressBarSet, "ProgressBarSet")
PICOC_OP3(PbS, "ProgressBarSet")
PICOC_OP3(ProgressBarGet, "ProgressBarGet")
PICOC_OP3(dateSet, "dateSet")
PICOC_OP3(ListWheelGet, "ListWheelGet")
PICOC_OP3(ListWheelSet, "ListWheelSet")
PICOC_OP3(GRAPH_AddValue, "GRAPH_AddValue")
PICOC_OP3(GAddValue, "GRAPH_AddValue")
PICOC_OP3(GRAPH_SetLineVis, "GRAPH_SetLineVis")
PICOC_OP3(GraphSet, "GraphSet")
PICOC_OP3(GraphGet, "GraphGet")

/* Four operands */
char *ListViewSetXY(char *name, int x, int y, char *text) { return picoc_cmd("%s,%d,%d,ListViewSetXY,%s,", name, x, y, text); }
char *ListViewGetXY(char *name, int x, int y) { return picoc_cmd("%s,%d,%d,ListViewGetXY,null,", name, x, y); }

/* Operations that only PicocParse handles, with their values in the fields it reads */
PICOC_OP1(KeypadAlpha, "KeypadAlpha")
PICOC_OP1(KeypadNum, "KeypadNum")
char *ReadCoils(int id, int start, int count) { return picoc_cmd("%d,%d,,ReadCoils,%d,", id, start, count); }
char *ReadHoldingRegisters(int id, int start, int count) { return picoc_cmd("%d,%d,,ReadHoldingRegisters,%d,", id, start, count); }
char *WriteSingleCoil(int id, int address, int value) { return picoc_cmd("%d,%d,,WriteSingleCoil,%d,", id, address, value); }
char *WriteSingleRegister(int id, int address, int value) { return picoc_cmd("%d,%d,,WriteSingleRegister,%d,", id, address, value); }
char *WriteMultipleCoils(int id, int start, int value) { return picoc_cmd("%d,%d,,WriteMultipleCoils,%d,", id, start, value); }
char *DrawScreen(void) { return picoc_cmd(",,,DrawScreen,,"); }
char *uartDataGet(void) { return picoc_cmd(",,,uartDataGet,,"); }
char *LocalIntVarSet(char *name, int value) { return picoc_cmd("%s,%d,,LocalIntVarSet,,", name, value); }
PICOC_OP1(LocalIntVarGet, "LocalIntVarGet")
char *LocalStdVarSet(char *name, char *value) { return picoc_cmd("%s,%s,,LocalStdVarSet,,", name, value); }
PICOC_OP1(LocalStdVarGet, "LocalStdVarGet")
PICOC_OP1(LocalDoubleVarGet, "LocalDoubleVarGet")
char *GlobalStdVarSet(char *name, char *value) { return picoc_cmd("%s,%s,,GlobalStdVarSet,,", name, value); }
PICOC_OP1(GlobalStdVarGet, "GlobalStdVarGet")
char *GlobalIntVarSet(char *name, int value) { return picoc_cmd("%s,%d,,GlobalIntVarSet,,", name, value); }
PICOC_OP1(GlobalIntVarGet, "GlobalIntVarGet")
char *GlobalDoubleVarSet(char *name, double value) { return picoc_cmd("%s,%g,,GlobalDoubleVarSet,,", name, value); }
PICOC_OP1(GlobalDoubleVarGet, "GlobalDoubleVarGet")

#endif
