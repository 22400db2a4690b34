/*
 * A small stand-in for Oracle's native client library (libclntsh.so), which can't be had here.
 * Mono's System.Data.OracleClient is managed code over that library (Mono maps its DllImport name
 * "oci" to libclntsh.so); this library exports the OCI functions that it calls for what the site
 * does, and no others, and hands the work on to MariaDB through libmariadb. It holds no data and
 * no procedure of its own.
 *
 * - Connect: the Data Source "host/database" names the MariaDB database on that host; the port
 *   comes from MARIADB_PORT (as the SQL Server stand-in's does); the user is root, whatever the
 *   connection string names. The session runs in MariaDB's Oracle mode (sql_mode ORACLE), as the
 *   schema was loaded, in utf8mb4; strings cross to Mono in UTF-8.
 * - SQL text: each :name is replaced by its bound value (text, a number as text, the 7-byte DATE;
 *   a NULL or empty value is NULL, as in Oracle), after the few forms of Oracle SQL that the code
 *   uses and Oracle mode lacks are rewritten (sql.c lists them). A value bound under a name that
 *   the text does not hold is not used.
 * - A PL/SQL call "begin NAME(formal=>:bind, ...); end;" (what Mono sends for a stored procedure)
 *   runs as "CALL NAME(...)" of the MariaDB procedure NAME, or of the procedure of a package
 *   ("PKG.PROC"), with the values put in the order of its parameters, matched by name ignoring
 *   case. So the procedures are written this way (in Database/Oracle):
 *     . a parameter that the code sends is a parameter of that name, IN, OUT or IN OUT as the
 *       code's direction (a parameter that the code does not send gets NULL); its OUT value goes
 *       back to the code's parameter (text, a number as text, a DATE);
 *     . a REF CURSOR output of the code (OracleType.Cursor, such as o_Result) is not a parameter:
 *       the procedure returns the rows with a SELECT in its body, and the result sets that the
 *       call returns become the code's cursor outputs, in the code's order;
 *     . a package is CREATE PACKAGE (its procedures' headings) and CREATE PACKAGE BODY, in Oracle
 *       mode; the stand-in reads the parameters from the heading.
 * - Column descriptions and fetches in Mono's types: numbers (NUMBER) as text, dates as the
 *   7-byte DATE, the rest as text (VARCHAR2).
 * - Each command commits when it succeeds and rolls back when it fails (the code starts no
 *   transaction of its own).
 * - A MariaDB error (SIGNAL too) comes back through OCIErrorGet as "ORA-<its number>: <its
 *   message>", which Mono throws as an OracleException.
 */
#include <ctype.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <mysql.h>

typedef int32_t sword;
typedef uint32_t ub4;
typedef int32_t sb4;
typedef uint16_t ub2;
typedef int16_t sb2;
typedef uint8_t ub1;
typedef int8_t sb1;

#define OCI_SUCCESS 0
#define OCI_ERROR (-1)
#define OCI_INVALID_HANDLE (-2)
#define OCI_NO_DATA 100
#define EXPORT __attribute__((visibility("default")))

enum { H_ENV = 1, H_ERROR = 2, H_SVC = 3, H_STMT = 4, H_BIND = 5, H_DEFINE = 6, H_SERVER = 8, H_SESSION = 9,
       D_PARAM = 53 };
enum { T_VARCHAR2 = 1, T_NUMBER = 2, T_INT = 3, T_STR = 5, T_DATE = 12, T_CHAR = 96, T_RSET = 116 };

/* sql.c */
char *oracle_sql_rewrite(const char *sql, int (*names)(int kind, const char *name, size_t length, void *context), void *context);
char *oracle_sql_bind(const char *sql, char *(*value_of)(const char *name, size_t length, void *context), void *context,
                      char *missing, size_t size);

typedef struct { int type; int code; char *text; } Error;
typedef struct { int type; Error error; } Env;
typedef struct { int type; char host[256]; char database[128]; MYSQL *db; } Server;
typedef struct { int type; } Session;
typedef struct { int type; Server *server; } Service;

typedef struct Bind {
    int type;
    char name[128];
    ub2 dty;
    void *valuep;               /* the caller's buffer, written with OUT values */
    sb4 value_sz;
    sb2 *indp;
    ub2 *alenp;
    char *value;                /* the IN value, copied at bind time; NULL for NULL */
    void *cursor;               /* a REF CURSOR's statement handle */
    size_t length;
    struct Bind *next;
} Bind;

typedef struct {
    int type;
    void *valuep;
    sb4 value_sz;
    ub2 dty;
    sb2 *indp;
    ub2 *rlenp;
} Define;

typedef struct Stmt Stmt;
typedef struct { int type; Stmt *stmt; unsigned column; } Param;

struct Stmt {
    int type;
    char *sql;
    ub2 kind;                   /* OCI statement type: 1 SELECT, 2 UPDATE, ..., 8 BEGIN */
    MYSQL_RES *result;
    MYSQL_FIELD *fields;
    unsigned columns;
    Define **defines;
    Param *params;              /* the descriptors of the columns */
    Bind *binds;
    ub4 rows;
};

static pthread_once_t once = PTHREAD_ONCE_INIT;
static void init_library(void) { mysql_library_init(0, NULL, NULL); }

static sword fail(void *errhp, int code, const char *message)
{
    Error *e = (Error *)errhp;
    if (e && e->type == H_ENV) e = &((Env *)errhp)->error;
    if (e && e->type == H_ERROR) {
        e->code = code;
        free(e->text);
        e->text = malloc(strlen(message) + 32);
        sprintf(e->text, "ORA-%05d: %s", code, message);
    }
    return OCI_ERROR;
}

static sword fail_db(void *errhp, MYSQL *db) { return fail(errhp, (int)mysql_errno(db), mysql_error(db)); }

EXPORT sword OCIEnvCreate(void **envhpp, ub4 mode, void *ctxp, void *malocfp, void *ralocfp, void *mfreefp,
                          size_t xtramem_sz, void **usrmempp)
{
    pthread_once(&once, init_library);
    Env *env = calloc(1, sizeof *env);
    env->type = H_ENV;
    env->error.type = H_ERROR;
    *envhpp = env;
    return OCI_SUCCESS;
}

EXPORT sword OCIHandleAlloc(const void *parenth, void **hndlpp, ub4 type, size_t xtramem_sz, void **usrmempp)
{
    size_t size;
    switch (type) {
    case H_ERROR: size = sizeof(Error); break;
    case H_SVC: size = sizeof(Service); break;
    case H_STMT: size = sizeof(Stmt); break;
    case H_SERVER: size = sizeof(Server); break;
    case H_SESSION: size = sizeof(Session); break;
    default: return OCI_INVALID_HANDLE;
    }
    int *handle = calloc(1, size);
    *handle = (int)type;
    *hndlpp = handle;
    return OCI_SUCCESS;
}

static void free_binds(Stmt *stmt)
{
    while (stmt->binds) {
        Bind *next = stmt->binds->next;
        free(stmt->binds->value);
        free(stmt->binds);
        stmt->binds = next;
    }
}

static void free_result(Stmt *stmt)
{
    if (stmt->result) mysql_free_result(stmt->result);
    stmt->result = NULL;
    stmt->fields = NULL;
    for (unsigned i = 0; i < stmt->columns; i++) free(stmt->defines[i]);
    free(stmt->defines);
    free(stmt->params);
    stmt->defines = NULL;
    stmt->params = NULL;
    stmt->columns = 0;
}

/* A handle's memory is never given back, only what it holds: Mono's finalizers use the handles of
   a connection after they freed them (OracleConnection's finalizer ends the session of a service
   context freed before), which then must find them dead, not another handle in their place. */
EXPORT sword OCIHandleFree(void *hndlp, ub4 type)
{
    if (!hndlp || *(int *)hndlp != (int)type) return OCI_INVALID_HANDLE;
    if (type == H_STMT) {
        Stmt *stmt = hndlp;
        free_result(stmt);
        free_binds(stmt);
        free(stmt->sql);
        stmt->sql = NULL;
    } else if (type == H_SERVER && ((Server *)hndlp)->db) {
        mysql_close(((Server *)hndlp)->db);
        ((Server *)hndlp)->db = NULL;
    } else if (type == H_ERROR || type == H_ENV) {
        Error *e = type == H_ENV ? &((Env *)hndlp)->error : hndlp;
        free(e->text);
        e->text = NULL;
    }
    *(int *)hndlp = 0;
    return OCI_SUCCESS;
}

/* the descriptors of a statement's columns live in the statement */
EXPORT sword OCIDescriptorFree(void *descp, ub4 type)
{
    return OCI_SUCCESS;
}

EXPORT sword OCIServerAttach(Server *srvhp, void *errhp, const char *dblink, sb4 dblink_len, ub4 mode)
{
    char link[512];
    snprintf(link, sizeof link, "%.*s", (int)dblink_len, dblink);
    char *slash = strchr(link, '/');
    if (!slash) return fail(errhp, 12154, "TNS:could not resolve the connect identifier: the Data Source is host/database");
    *slash = 0;
    snprintf(srvhp->host, sizeof srvhp->host, "%.255s", link);
    snprintf(srvhp->database, sizeof srvhp->database, "%s", slash + 1);
    return OCI_SUCCESS;
}

EXPORT sword OCIServerDetach(Server *srvhp, void *errhp, ub4 mode)
{
    if (!srvhp || srvhp->type != H_SERVER) return OCI_SUCCESS;        /* freed before: nothing to detach */
    if (srvhp->db) mysql_close(srvhp->db);
    srvhp->db = NULL;
    return OCI_SUCCESS;
}

EXPORT sword OCIAttrSet(void *trgthndlp, ub4 trghndltyp, void *attributep, ub4 size, ub4 attrtype, void *errhp)
{
    /* the server of a service context (6); the session (7), the user name
       (22) and password (23) of the session need nothing here */
    if (trghndltyp == H_SVC && attrtype == 6) ((Service *)trgthndlp)->server = attributep;
    return OCI_SUCCESS;
}

EXPORT sword OCISessionBegin(Service *svchp, void *errhp, Session *usrhp, ub4 credt, ub4 mode)
{
    Server *server = svchp->server;
    const char *port = getenv("MARIADB_PORT");
    server->db = mysql_init(NULL);
    mysql_options(server->db, MYSQL_SET_CHARSET_NAME, "utf8mb4");
    if (!mysql_real_connect(server->db, server->host, "root", NULL, server->database, port ? atoi(port) : 3306, NULL,
                            CLIENT_MULTI_RESULTS | CLIENT_FOUND_ROWS)
        || mysql_query(server->db, "SET sql_mode='ORACLE'") || mysql_autocommit(server->db, 0)) {
        sword r = fail_db(errhp, server->db);
        mysql_close(server->db);
        server->db = NULL;
        return r;
    }
    return OCI_SUCCESS;
}

EXPORT sword OCISessionEnd(Service *svchp, void *errhp, Session *usrhp, ub4 mode)
{
    if (!svchp || svchp->type != H_SVC) return OCI_SUCCESS;           /* freed before: nothing to end */
    Server *server = svchp->server;
    if (server && server->type == H_SERVER && server->db) {
        mysql_close(server->db);
        server->db = NULL;
    }
    return OCI_SUCCESS;
}

EXPORT sword OCIErrorGet(void *hndlp, ub4 recordno, char *sqlstate, sb4 *errcodep, char *bufp, ub4 bufsiz, ub4 type)
{
    Error *e = hndlp;
    if (e && e->type == H_ENV) e = &((Env *)hndlp)->error;
    if (!e || e->type != H_ERROR || recordno != 1 || !e->text) return OCI_NO_DATA;
    if (errcodep) *errcodep = e->code;
    if (bufp && bufsiz) snprintf(bufp, bufsiz, "%s", e->text);
    return OCI_SUCCESS;
}

/* UTF-8 (the client character set here) and Mono's UTF-16 */

EXPORT sword OCICharSetToUnicode(void *envhp, uint16_t *dst, size_t dstlen, const unsigned char *src, size_t srclen,
                                 size_t *rsize)
{
    size_t n = 0;
    for (size_t i = 0; i < srclen && src[i];) {
        unsigned c = src[i++], extra = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        c &= extra ? 0x3F >> extra : 0x7F;
        for (; extra && i < srclen && (src[i] & 0xC0) == 0x80; extra--) c = c << 6 | (src[i++] & 0x3F);
        if (c >= 0x10000) {
            if (dst && n + 1 < dstlen) {
                dst[n] = 0xD800 | ((c - 0x10000) >> 10);
                dst[n + 1] = 0xDC00 | ((c - 0x10000) & 0x3FF);
            }
            n += 2;
        } else {
            if (dst && n < dstlen) dst[n] = (uint16_t)c;
            n++;
        }
    }
    if (dst) {
        if (n > dstlen) n = dstlen;
        dst[n] = 0;
    }
    if (rsize) *rsize = n;
    return OCI_SUCCESS;
}

EXPORT sword OCIUnicodeToCharSet(void *envhp, unsigned char *dst, size_t dstlen, const uint16_t *src, size_t srclen,
                                 size_t *rsize)
{
    size_t n = 0;
    for (size_t i = 0; i < srclen; i++) {
        unsigned c = src[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < srclen) c = 0x10000 + ((c - 0xD800) << 10) + (src[++i] - 0xDC00);
        unsigned char b[4];
        int k = c < 0x80 ? 1 : c < 0x800 ? 2 : c < 0x10000 ? 3 : 4;
        if (k == 1) b[0] = (unsigned char)c;
        else {
            for (int j = k - 1; j > 0; j--, c >>= 6) b[j] = 0x80 | (c & 0x3F);
            b[0] = (unsigned char)((0xF00 >> k) | c);
        }
        if (dst && dstlen) {
            if (n + k > dstlen) break;
            memcpy(dst + n, b, k);
        }
        n += k;
    }
    if (rsize) *rsize = n;
    return OCI_SUCCESS;
}

/* the numeric conventions that Mono reads: decimal point and group separator, also of currency */
EXPORT sword OCINlsGetInfo(void *hndl, void *errhp, char *bufp, ub4 buflen, ub2 item)
{
    const char *value = item == 45 || item == 87 ? "." : item == 46 || item == 88 ? "," : "";
    if (buflen) snprintf(bufp, buflen, "%s", value);
    return OCI_SUCCESS;
}

/* statements */

/* a bound IN value as a literal of MariaDB: NULL for a NULL or empty value, as in Oracle */
static char *literal(const Bind *bind)
{
    if (!bind->value || !bind->length) return strdup("NULL");
    if (bind->dty == T_DATE && bind->length >= 7) {
        const ub1 *d = (const ub1 *)bind->value;
        char *t = malloc(40);
        snprintf(t, 40, "TIMESTAMP'%04d-%02d-%02d %02d:%02d:%02d'", (d[0] - 100) * 100 + d[1] - 100, d[2], d[3], d[4] - 1,
                 d[5] - 1, d[6] - 1);
        return t;
    }
    if (bind->dty == T_INT) {
        long long v = bind->length == 8 ? *(const int64_t *)bind->value : bind->length == 2 ? *(const int16_t *)bind->value
                                                                                             : *(const int32_t *)bind->value;
        char *t = malloc(24);
        snprintf(t, 24, "%lld", v);
        return t;
    }
    char *t = malloc(bind->length * 2 + 3), *o = t;
    *o++ = '\'';
    for (size_t i = 0; i < bind->length; i++) {
        char c = bind->value[i];
        if (c == '\'' || c == '\\') *o++ = c;
        *o++ = c;
    }
    *o++ = '\'';
    *o = 0;
    return t;
}

static char *bound_value(const char *name, size_t length, void *context)
{
    for (const Bind *b = ((Stmt *)context)->binds; b; b = b->next)
        if (strlen(b->name) == length && !strncasecmp(b->name, name, length)) return literal(b);
    return NULL;
}


static ub2 statement_kind(const char *sql)
{
    static const char *kinds[] = { "SELECT", "UPDATE", "DELETE", "INSERT", "CREATE", "DROP", "ALTER", "BEGIN", "DECLARE" };
    while (*sql && (isspace((unsigned char)*sql) || *sql == '(')) sql++;
    size_t n = 0;
    while (isalpha((unsigned char)sql[n])) n++;
    if (n == 4 && !strncasecmp(sql, "WITH", 4)) return 1;
    for (ub2 i = 0; i < sizeof kinds / sizeof *kinds; i++)
        if (strlen(kinds[i]) == n && !strncasecmp(sql, kinds[i], n)) return i + 1;
    return 0;
}

EXPORT sword OCIStmtPrepare(Stmt *stmtp, void *errhp, const char *stmt, ub4 stmt_len, ub4 language, ub4 mode)
{
    free_result(stmtp);
    free_binds(stmtp);
    free(stmtp->sql);
    stmtp->sql = strndup(stmt, stmt_len);
    stmtp->kind = statement_kind(stmtp->sql);
    stmtp->rows = 0;
    return OCI_SUCCESS;
}

EXPORT sword OCIBindByName(Stmt *stmtp, Bind **bindpp, void *errhp, const char *placeholder, sb4 placeh_len,
                           void *valuep, sb4 value_sz, ub4 dty, sb2 *indp, ub2 *alenp, ub2 *rcodep, ub4 maxarr_len,
                           ub4 *curelep, ub4 mode)
{
    Bind *bind = calloc(1, sizeof *bind);
    bind->type = H_BIND;
    if (*placeholder == ':') placeholder++, placeh_len--;
    snprintf(bind->name, sizeof bind->name, "%.*s", (int)placeh_len, placeholder);
    bind->dty = (ub2)dty;
    bind->valuep = valuep;
    bind->value_sz = value_sz;
    bind->indp = indp;
    bind->alenp = alenp;
    if (bind->dty == T_RSET) bind->cursor = *(void **)valuep;
    else if (!(indp && *indp == -1) && valuep && value_sz > 0) {
        size_t n = (size_t)value_sz;
        if (bind->dty == T_STR || bind->dty == T_VARCHAR2 || bind->dty == T_CHAR) n = strnlen(valuep, n);
        bind->value = malloc(n + 1);
        memcpy(bind->value, valuep, n);
        bind->value[n] = 0;
        bind->length = n;
    }
    bind->next = stmtp->binds;
    stmtp->binds = bind;
    *bindpp = bind;
    return OCI_SUCCESS;
}

/* the statement's result set becomes its rows to fetch */
static void take_result(Stmt *stmt, MYSQL_RES *result)
{
    free_result(stmt);
    stmt->result = result;
    stmt->kind = 1;
    stmt->rows = 0;
    if (!result) return;
    stmt->columns = mysql_num_fields(result);
    stmt->fields = mysql_fetch_fields(result);
    stmt->defines = calloc(stmt->columns ? stmt->columns : 1, sizeof *stmt->defines);
    stmt->params = calloc(stmt->columns ? stmt->columns : 1, sizeof *stmt->params);
    for (unsigned i = 0; i < stmt->columns; i++) {
        stmt->params[i].type = D_PARAM;
        stmt->params[i].stmt = stmt;
        stmt->params[i].column = i;
    }
}

static int is_number(enum enum_field_types t)
{
    switch (t) {
    case MYSQL_TYPE_TINY: case MYSQL_TYPE_SHORT: case MYSQL_TYPE_LONG: case MYSQL_TYPE_LONGLONG: case MYSQL_TYPE_INT24:
    case MYSQL_TYPE_DECIMAL: case MYSQL_TYPE_NEWDECIMAL: case MYSQL_TYPE_FLOAT: case MYSQL_TYPE_DOUBLE: case MYSQL_TYPE_YEAR:
        return 1;
    default:
        return 0;
    }
}

static int is_date(enum enum_field_types t)
{
    return t == MYSQL_TYPE_DATE || t == MYSQL_TYPE_DATETIME || t == MYSQL_TYPE_TIMESTAMP || t == MYSQL_TYPE_NEWDATE;
}

/* a number as Oracle writes it: no exponent, no trailing zeros after the point */
static void number_text(const char *value, char *out, size_t size)
{
    if (strpbrk(value, "eE")) snprintf(out, size, "%.10f", strtod(value, NULL));
    else snprintf(out, size, "%s", value);
    if (strchr(out, '.')) {
        char *end = out + strlen(out) - 1;
        while (*end == '0') *end-- = 0;
        if (*end == '.') *end = 0;
    }
    if (!strcmp(out, "-0")) strcpy(out, "0");
}

/* "YYYY-MM-DD[ HH:MM:SS]" as Oracle's 7-byte DATE */
static int pack_date(const char *value, ub1 *out)
{
    int y, mo, d, h = 0, mi = 0, s = 0;
    if (sscanf(value, "%d-%d-%d %d:%d:%d", &y, &mo, &d, &h, &mi, &s) < 3) return 0;
    out[0] = (ub1)(y / 100 + 100);
    out[1] = (ub1)(y % 100 + 100);
    out[2] = (ub1)mo;
    out[3] = (ub1)d;
    out[4] = (ub1)(h + 1);
    out[5] = (ub1)(mi + 1);
    out[6] = (ub1)(s + 1);
    return 1;
}

/* a value of MariaDB (text) into a buffer of the caller in the type that it asks for; returns
   its length */
static size_t put_value(const char *value, size_t length, int number, ub2 dty, void *valuep, sb4 value_sz)
{
    char text[128];
    if (number) {
        number_text(value, text, sizeof text);
        value = text;
        length = strlen(text);
    }
    if (dty == T_DATE) return value_sz >= 7 && pack_date(value, valuep) ? 7 : 0;
    if (dty == T_INT) {
        long long v = strtoll(value, NULL, 10);
        if (value_sz == 8) memcpy(valuep, &v, 8);
        else if (value_sz == 2) { int16_t w = (int16_t)v; memcpy(valuep, &w, 2); }
        else { int32_t w = (int32_t)v; memcpy(valuep, &w, 4); }
        return (size_t)value_sz;
    }
    /* text: SQLT_STR ends with a NUL; a row's text is at most what Mono's ub2 length can say */
    size_t room = dty == T_STR ? (value_sz > 0 ? (size_t)value_sz - 1 : 0) : (size_t)value_sz;
    if (room > 32767) room = 32767;
    if (length > room) {
        length = room;
        while (length && ((unsigned char)value[length] & 0xC0) == 0x80) length--;
    }
    memcpy(valuep, value, length);
    if (dty == T_STR && value_sz > 0) ((char *)valuep)[length] = 0;
    return length;
}

/* a command commits when it succeeds and rolls back when it fails */
static sword finish(MYSQL *db, void *errhp, sword status)
{
    if (status == OCI_SUCCESS && mysql_commit(db)) status = fail_db(errhp, db);
    if (status != OCI_SUCCESS) mysql_rollback(db);
    return status;
}

/* runs a query and takes the first result set; the others are dropped */
static sword run(Stmt *stmt, MYSQL *db, void *errhp, const char *sql)
{
    if (mysql_real_query(db, sql, strlen(sql))) return fail_db(errhp, db);
    MYSQL_RES *result = mysql_store_result(db);
    if (result) take_result(stmt, result);
    else if (mysql_field_count(db)) return fail_db(errhp, db);
    else stmt->rows = (ub4)mysql_affected_rows(db);
    int more;
    while ((more = mysql_next_result(db)) == 0) {
        MYSQL_RES *other = mysql_store_result(db);
        if (other) mysql_free_result(other);
    }
    return more > 0 ? fail_db(errhp, db) : OCI_SUCCESS;
}

typedef struct { char name[128]; int out; } Formal;

static int add_formal(Formal **formals, int count, const char *name, size_t length, int out)
{
    *formals = realloc(*formals, (count + 1) * sizeof **formals);
    snprintf((*formals)[count].name, sizeof (*formals)[count].name, "%.*s", (int)length, name);
    (*formals)[count].out = out;
    return count + 1;
}

static int word_is(const char *p, const char *word)
{
    size_t n = strlen(word);
    return !strncasecmp(p, word, n) && !(isalnum((unsigned char)p[n]) || p[n] == '_');
}

/* the parameters of a procedure (from information_schema) or of a package's procedure (from the
   package's heading); -1 when there is no such procedure */
static int formals_of(MYSQL *db, const char *name, Formal **formals)
{
    char query[1024], escaped[300], package[128];
    const char *dot = strchr(name, '.');
    int count = 0;
    *formals = NULL;
    if (!dot) {
        mysql_real_escape_string(db, escaped, name, strlen(name) < 128 ? strlen(name) : 127);
        snprintf(query, sizeof query, "SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS "
                 "WHERE SPECIFIC_SCHEMA=DATABASE() AND SPECIFIC_NAME='%s' AND ROUTINE_TYPE='PROCEDURE' ORDER BY ORDINAL_POSITION", escaped);
        if (mysql_query(db, query)) return -1;
        MYSQL_RES *result = mysql_store_result(db);
        MYSQL_ROW row;
        while (result && (row = mysql_fetch_row(result)))
            count = add_formal(formals, count, row[0], strlen(row[0]), strcmp(row[1], "IN") != 0);
        if (result) mysql_free_result(result);
        if (count) return count;
        snprintf(query, sizeof query, "SELECT 1 FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA=DATABASE() "
                 "AND ROUTINE_NAME='%s' AND ROUTINE_TYPE='PROCEDURE'", escaped);
        if (mysql_query(db, query) || !(result = mysql_store_result(db))) return -1;
        count = mysql_num_rows(result) ? 0 : -1;
        mysql_free_result(result);
        return count;
    }
    snprintf(package, sizeof package, "%.*s", (int)(dot - name), name);
    mysql_real_escape_string(db, escaped, package, strlen(package));
    snprintf(query, sizeof query, "SELECT ROUTINE_DEFINITION FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA=DATABASE() "
             "AND ROUTINE_NAME='%s' AND ROUTINE_TYPE='PACKAGE'", escaped);
    if (mysql_query(db, query)) return -1;
    MYSQL_RES *result = mysql_store_result(db);
    MYSQL_ROW row = result ? mysql_fetch_row(result) : NULL;
    const char *p = row && row[0] ? row[0] : "", *procedure = dot + 1;
    count = -1;
    /* PROCEDURE name(a [IN|OUT|IN OUT|INOUT] type, ...) */
    for (; *p && count < 0; p++) {
        if (!word_is(p, "PROCEDURE") || (p > row[0] && (isalnum((unsigned char)p[-1]) || p[-1] == '_'))) continue;
        const char *q = p + 9;
        while (isspace((unsigned char)*q)) q++;
        if (*q == '"') q++;
        if (!word_is(q, procedure) && !(strncasecmp(q, procedure, strlen(procedure)) == 0 && q[strlen(procedure)] == '"')) continue;
        q += strlen(procedure) + (q[strlen(procedure)] == '"');
        while (isspace((unsigned char)*q)) q++;
        count = 0;
        if (*q != '(') break;
        q++;
        while (*q && *q != ')') {
            while (isspace((unsigned char)*q) || *q == ',') q++;
            const char *start = q;
            while (*q && !isspace((unsigned char)*q) && *q != ',' && *q != ')') q++;
            size_t length = (size_t)(q - start);
            if (length && *start == '"') start++, length -= 2;
            while (isspace((unsigned char)*q)) q++;
            int out = word_is(q, "OUT") || word_is(q, "INOUT");
            if (word_is(q, "IN")) {
                const char *r = q + 2;
                while (isspace((unsigned char)*r)) r++;
                out = word_is(r, "OUT");
            }
            if (length) count = add_formal(formals, count, start, length, out);
            for (int depth = 0; *q && !(depth == 0 && (*q == ',' || *q == ')')); q++)
                depth += *q == '(' ? 1 : *q == ')' ? -1 : 0;
        }
    }
    if (result) mysql_free_result(result);
    return count;
}

static void append(char **buffer, size_t *length, const char *text)
{
    size_t n = strlen(text);
    *buffer = realloc(*buffer, *length + n + 1);
    memcpy(*buffer + *length, text, n + 1);
    *length += n;
}

/* begin NAME(formal=>:bind, ...); end; */
static sword run_call(Stmt *stmt, MYSQL *db, void *errhp)
{
    const char *p = stmt->sql;
    char name[256] = "", message[512];
    while (isspace((unsigned char)*p)) p++;
    p += 5;
    while (isspace((unsigned char)*p)) p++;
    size_t n = 0;
    while (p[n] && (isalnum((unsigned char)p[n]) || p[n] == '_' || p[n] == '.' || p[n] == '$' || p[n] == '#')) n++;
    snprintf(name, sizeof name, "%.*s", (int)n, p);
    p += n;

    Formal *formals;
    int count = formals_of(db, name, &formals);
    if (count < 0) {
        free(formals);
        snprintf(message, sizeof message, "identifier '%s' must be declared", name);
        return fail(errhp, 6550, message);
    }
    Bind **actual = calloc(count ? count : 1, sizeof *actual);
    Bind *cursors[16];
    int ncursors = 0;
    sword status = OCI_SUCCESS;
    /* the call's named arguments */
    while (*p && *p != ';') {
        while (*p && *p != ';' && !isalnum((unsigned char)*p) && *p != '_') p++;
        const char *formal = p;
        while (isalnum((unsigned char)*p) || *p == '_' || *p == '$' || *p == '#') p++;
        size_t flen = (size_t)(p - formal);
        while (isspace((unsigned char)*p)) p++;
        if (!flen || strncmp(p, "=>", 2)) continue;
        p += 2;
        while (isspace((unsigned char)*p) || *p == ':') p++;
        const char *bname = p;
        while (isalnum((unsigned char)*p) || *p == '_' || *p == '$' || *p == '#') p++;
        Bind *bind = NULL;
        for (Bind *b = stmt->binds; b; b = b->next)
            if (strlen(b->name) == (size_t)(p - bname) && !strncasecmp(b->name, bname, (size_t)(p - bname))) bind = b;
        int i;
        for (i = 0; i < count; i++)
            if (strlen(formals[i].name) == flen && !strncasecmp(formals[i].name, formal, flen)) break;
        if (bind && bind->dty == T_RSET && i == count) {
            if (ncursors < 16) cursors[ncursors++] = bind;
        } else if (i == count) {
            snprintf(message, sizeof message, "wrong number or types of arguments in call to '%s': no parameter %.*s",
                     name, (int)flen, formal);
            status = fail(errhp, 6550, message);
        } else {
            actual[i] = bind;
        }
    }
    char *call = NULL, *outs = NULL, var[32];
    size_t clen = 0, olen = 0;
    append(&call, &clen, "CALL ");
    append(&call, &clen, name);
    append(&call, &clen, "(");
    for (int i = 0; i < count && status == OCI_SUCCESS; i++) {
        char *value = actual[i] ? literal(actual[i]) : strdup("NULL");
        if (i) append(&call, &clen, ",");
        if (formals[i].out) {
            snprintf(var, sizeof var, "@oci_out%d", i);
            char *set = malloc(strlen(value) + 64);
            sprintf(set, "SET %s=%s", var, value);
            if (mysql_query(db, set)) status = fail_db(errhp, db);
            free(set);
            append(&call, &clen, var);
            append(&outs, &olen, olen ? "," : "SELECT ");
            append(&outs, &olen, var);
        } else {
            append(&call, &clen, value);
        }
        free(value);
    }
    append(&call, &clen, ")");

    if (status == OCI_SUCCESS && mysql_real_query(db, call, clen)) status = fail_db(errhp, db);
    if (status == OCI_SUCCESS) {
        int next = 0, more;
        do {
            MYSQL_RES *result = mysql_store_result(db);
            Stmt *cursor = result && next < ncursors ? cursors[next++]->cursor : NULL;
            if (cursor && cursor->type == H_STMT) take_result(cursor, result);
            else if (result) mysql_free_result(result);
            else if (mysql_field_count(db)) status = fail_db(errhp, db);
        } while (status == OCI_SUCCESS && (more = mysql_next_result(db)) == 0);
        if (status == OCI_SUCCESS && more > 0) status = fail_db(errhp, db);
        for (; status == OCI_SUCCESS && next < ncursors; next++)
            if (cursors[next]->cursor && ((Stmt *)cursors[next]->cursor)->type == H_STMT) take_result(cursors[next]->cursor, NULL);
    }
    /* the OUT values */
    if (status == OCI_SUCCESS && outs) {
        if (mysql_query(db, outs)) status = fail_db(errhp, db);
        MYSQL_RES *result = status == OCI_SUCCESS ? mysql_store_result(db) : NULL;
        MYSQL_ROW row = result ? mysql_fetch_row(result) : NULL;
        unsigned long *lengths = row ? mysql_fetch_lengths(result) : NULL;
        MYSQL_FIELD *fields = result ? mysql_fetch_fields(result) : NULL;
        for (int i = 0, k = 0; row && i < count; i++) {
            if (!formals[i].out) continue;
            Bind *bind = actual[i];
            if (bind && bind->valuep) {
                sb2 indicator = row[k] ? 0 : -1;
                size_t length = row[k] ? put_value(row[k], lengths[k], is_number(fields[k].type), bind->dty, bind->valuep, bind->value_sz) : 0;
                if (!row[k] && bind->dty == T_STR && bind->value_sz > 0) *(char *)bind->valuep = 0;
                if (bind->indp) *bind->indp = indicator;
                if (bind->alenp) *bind->alenp = (ub2)length;
            }
            k++;
        }
        if (result) mysql_free_result(result);
    }
    stmt->rows = 1;
    free(call);
    free(outs);
    free(actual);
    free(formals);
    return status;
}

/* whether the database holds a package (kind 0) or a DATE column (kind 1) of that name; the names of
   each database are read once, as the schema does not change while the site runs */
static int is_name(int kind, const char *name, size_t length, void *context)
{
    static const char *queries[2] = {
        "SELECT ROUTINE_NAME FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA=DATABASE() AND ROUTINE_TYPE='PACKAGE'",
        "SELECT DISTINCT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA=DATABASE() "
        "AND DATA_TYPE IN ('date','datetime','timestamp')" };
    static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
    static struct Names { char *database, *names[2]; struct Names *next; } *known;
    MYSQL *db = context;
    const char *database = db->db ? db->db : "";
    struct Names *p;
    pthread_mutex_lock(&lock);
    for (p = known; p && strcasecmp(p->database, database); p = p->next);
    if (!p) {
        p = calloc(1, sizeof *p);
        p->database = strdup(database);
        for (int k = 0; k < 2; k++) {
            p->names[k] = strdup(",");
            MYSQL_RES *result = mysql_query(db, queries[k]) ? NULL : mysql_store_result(db);
            MYSQL_ROW row;
            while (result && (row = mysql_fetch_row(result))) {
                p->names[k] = realloc(p->names[k], strlen(p->names[k]) + strlen(row[0]) + 2);
                strcat(strcat(p->names[k], row[0]), ",");
            }
            if (result) mysql_free_result(result);
        }
        p->next = known;
        known = p;
    }
    int found = 0;
    for (const char *q = p->names[kind]; !found && (q = strchr(q, ',')) && q[1]; q++)
        found = !strncasecmp(q + 1, name, length) && q[1 + length] == ',';
    pthread_mutex_unlock(&lock);
    return found;
}

EXPORT sword OCIStmtExecute(Service *svchp, Stmt *stmtp, void *errhp, ub4 iters, ub4 rowoff, void *snap_in,
                            void *snap_out, ub4 mode)
{
    if (!svchp || svchp->type != H_SVC || !stmtp || stmtp->type != H_STMT) return OCI_INVALID_HANDLE;
    MYSQL *db = svchp->server && svchp->server->type == H_SERVER ? svchp->server->db : NULL;
    if (!db) return fail(errhp, 3114, "not connected to ORACLE");
    free_result(stmtp);
    if (stmtp->kind == 8) return finish(db, errhp, run_call(stmtp, db, errhp));
    char message[512];
    char *rewritten = oracle_sql_rewrite(stmtp->sql, is_name, db);
    char *sql = oracle_sql_bind(rewritten, bound_value, stmtp, message, sizeof message);
    free(rewritten);
    if (!sql) {
        char text[600];
        snprintf(text, sizeof text, "not all variables bound: %s", message);
        return fail(errhp, 1008, text);
    }
    ub2 kind = stmtp->kind;
    sword status = run(stmtp, db, errhp, sql);
    stmtp->kind = kind;
    free(sql);
    return finish(db, errhp, status);
}

EXPORT sword OCIParamGet(const void *hndlp, ub4 htype, void *errhp, void **parmdpp, ub4 pos)
{
    Stmt *stmt = (Stmt *)hndlp;
    if (pos < 1 || pos > stmt->columns) return fail(errhp, 24334, "no descriptor for this position");
    *parmdpp = &stmt->params[pos - 1];
    return OCI_SUCCESS;
}

EXPORT sword OCIAttrGet(const void *trgthndlp, ub4 trghndltyp, void *attributep, ub4 *sizep, ub4 attrtype, void *errhp)
{
    if (trghndltyp == H_STMT) {
        const Stmt *stmt = trgthndlp;
        switch (attrtype) {
        case 9: *(ub4 *)attributep = stmt->rows; return OCI_SUCCESS;       /* rows */
        case 18: *(ub4 *)attributep = stmt->columns; return OCI_SUCCESS;   /* columns */
        case 24: *(ub2 *)attributep = stmt->kind; return OCI_SUCCESS;      /* statement type */
        }
    } else if (trghndltyp == D_PARAM) {
        const Param *param = trgthndlp;
        const MYSQL_FIELD *field = &param->stmt->fields[param->column];
        int number = is_number(field->type), date = is_date(field->type);
        switch (attrtype) {
        case 1: {                                                          /* size */
            unsigned long size = number ? field->length + 3 : date ? 7 : field->length;
            if (size < 40 && number) size = 40;
            *(ub2 *)attributep = (ub2)(size > 10000 ? 10000 : size);
            return OCI_SUCCESS;
        }
        case 2: *(ub2 *)attributep = number ? T_NUMBER : date ? T_DATE : T_VARCHAR2; return OCI_SUCCESS;
        case 4:                                                            /* name */
            *(const char **)attributep = field->name;
            if (sizep) *sizep = (ub4)field->name_length;
            return OCI_SUCCESS;
        case 5: *(ub1 *)attributep = (ub1)(number && field->length < 39 ? field->length : 38); return OCI_SUCCESS;
        case 6: *(sb1 *)attributep = (sb1)(number && field->decimals < 31 ? field->decimals : 0); return OCI_SUCCESS;
        case 7: *(ub4 *)attributep = !(field->flags & NOT_NULL_FLAG); return OCI_SUCCESS;
        }
    }
    return fail(errhp, 24315, "illegal attribute type");
}

EXPORT sword OCIDefineByPos(Stmt *stmtp, Define **defnpp, void *errhp, ub4 position, void *valuep, sb4 value_sz,
                            ub4 dty, sb2 *indp, ub2 *rlenp, ub2 *rcodep, ub4 mode)
{
    if (position < 1 || position > stmtp->columns) return fail(errhp, 1007, "variable not in select list");
    Define *define = stmtp->defines[position - 1];
    if (!define) define = stmtp->defines[position - 1] = calloc(1, sizeof *define);
    define->type = H_DEFINE;
    define->valuep = valuep;
    define->value_sz = value_sz;
    define->dty = (ub2)dty;
    define->indp = indp;
    define->rlenp = rlenp;
    *defnpp = define;
    return OCI_SUCCESS;
}

EXPORT sword OCIStmtFetch(Stmt *stmtp, void *errhp, ub4 nrows, ub2 orientation, ub4 mode)
{
    MYSQL_ROW row = stmtp->result ? mysql_fetch_row(stmtp->result) : NULL;
    if (!row) return OCI_NO_DATA;
    unsigned long *lengths = mysql_fetch_lengths(stmtp->result);
    for (unsigned i = 0; i < stmtp->columns; i++) {
        Define *define = stmtp->defines[i];
        if (!define) continue;
        size_t length = row[i] ? put_value(row[i], lengths[i], is_number(stmtp->fields[i].type), define->dty, define->valuep,
                                           define->value_sz) : 0;
        if (define->indp) *define->indp = row[i] ? 0 : -1;
        if (define->rlenp) *define->rlenp = (ub2)length;
    }
    stmtp->rows++;
    return OCI_SUCCESS;
}
