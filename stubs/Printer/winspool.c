/* Stand-in for the Windows print spooler (winspool.drv): each RAW print job becomes one file,
   $ZALTELIN_PRINTER_DIR/<printer>-<job>.prn (default folder /tmp/zaltelin-printer). */
#include <errno.h>
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

typedef struct { char nombre[200]; int fd; } Impresora;
typedef struct { char *pDocName, *pOutputFile, *pDatatype; } DOC_INFO_1A;

static int falla(int codigo) { errno = codigo; return 0; }

int OpenPrinterA(const char *nombre, Impresora **h, void *defaults)
{
    if (!nombre || !*nombre || strlen(nombre) >= 200) return falla(1801); /* ERROR_INVALID_PRINTER_NAME */
    Impresora *p = calloc(1, sizeof *p);
    for (int i = 0; nombre[i]; i++) /* the printer's name made safe for a file name */
        p->nombre[i] = strchr("/\\:*?\"<>| ", nombre[i]) ? '_' : nombre[i];
    p->fd = -1;
    *h = p;
    return 1;
}

unsigned StartDocPrinterA(Impresora *p, unsigned nivel, DOC_INFO_1A *doc)
{
    if (!p || p->fd >= 0) return falla(6); /* ERROR_INVALID_HANDLE */
    if (nivel != 1 || !doc || !doc->pDatatype || strcasecmp(doc->pDatatype, "RAW")) return falla(1804); /* ERROR_INVALID_DATATYPE */
    const char *dir = getenv("ZALTELIN_PRINTER_DIR");
    if (!dir || !*dir) dir = "/tmp/zaltelin-printer";
    mkdir(dir, 0777);
    char ruta[4096];
    for (unsigned job = 1; job < 1000000; job++) {
        snprintf(ruta, sizeof ruta, "%s/%s-%u.prn", dir, p->nombre, job);
        p->fd = open(ruta, O_WRONLY | O_CREAT | O_EXCL, 0666);
        if (p->fd >= 0) return job;
        if (errno != EEXIST) return 0;
    }
    return 0;
}

int StartPagePrinter(Impresora *p) { return p && p->fd >= 0 ? 1 : falla(3003); } /* ERROR_SPL_NO_STARTDOC */
int EndPagePrinter(Impresora *p) { return StartPagePrinter(p); }

int WritePrinter(Impresora *p, const void *datos, unsigned n, unsigned *escritos)
{
    *escritos = 0;
    if (!p || p->fd < 0) return falla(3003);
    ssize_t r = write(p->fd, datos, n);
    if (r < 0) return 0;
    *escritos = (unsigned)r;
    return 1;
}

int EndDocPrinter(Impresora *p)
{
    if (!p || p->fd < 0) return falla(3003);
    int r = close(p->fd);
    p->fd = -1;
    return r == 0;
}

int ClosePrinter(Impresora *p)
{
    if (!p) return falla(6);
    if (p->fd >= 0) close(p->fd);
    free(p);
    return 1;
}
