/*
 * Part of the stand-in for Oracle's client library (see oci.c): rewrites the few forms of Oracle
 * SQL that the site's code uses and MariaDB's Oracle mode lacks, and nothing else, then puts each
 * bound value in the place of its :name.
 *   FROM a x, b y WHERE x.k = y.k(+) AND ...   -> FROM a x LEFT JOIN b y ON x.k = y.k WHERE ...
 *       (Oracle's outer join: the tables marked (+) join the others to the left, on the
 *       conditions that mark them; the other tables stay joined, their conditions in WHERE)
 *   TO_DATE(...) + n, TO_DATE(...) - n         -> TO_DATE(...) + INTERVAL n DAY  (days, as in Oracle)
 *   d + n, d - n, d + x (d SYSDATE or a DATE column, x a column that is no date)
 *                                              -> d + INTERVAL n DAY  (days, as in Oracle)
 *   d1 - d2 (both SYSDATE or DATE columns)     -> TIMESTAMPDIFF(SECOND, d2, d1) / 86400  (days)
 *   TO_CHAR(x) (one argument: a number or a text) -> CAST(x AS CHAR)
 *   PKG.FN (a package's function named without parentheses)  -> PKG.FN()
 *   --comment                                  -> -- comment  (MariaDB's comment needs the space)
 */
#include <ctype.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { char *s; size_t n; } Buf;

static void put(Buf *b, const char *s, size_t n)
{
    b->s = realloc(b->s, b->n + n + 1);
    memcpy(b->s + b->n, s, n);
    b->n += n;
    b->s[b->n] = 0;
}

static void puts_(Buf *b, const char *s) { put(b, s, strlen(s)); }

static int ident(unsigned char c) { return isalnum(c) || c == '_' || c == '$' || c == '#' || c >= 0x80; }

/* the end of the literal, quoted name or comment that starts at i, or i */
static size_t skip(const char *s, size_t i, size_t n)
{
    char q = s[i];
    if (q == '\'' || q == '"' || q == '`') {
        for (i++; i < n; i++) {
            if (q == '\'' && s[i] == '\\' && i + 1 < n) i++;
            else if (s[i] == q) {
                if (i + 1 < n && s[i + 1] == q) i++;
                else return i + 1;
            }
        }
        return n;
    }
    if (q == '-' && i + 1 < n && s[i + 1] == '-') {
        while (i < n && s[i] != '\n') i++;
        return i;
    }
    if (q == '/' && i + 1 < n && s[i + 1] == '*') {
        for (i += 2; i + 1 < n && !(s[i] == '*' && s[i + 1] == '/'); i++);
        return i + 2 < n ? i + 2 : n;
    }
    return i;
}

/* the index of the ")" that closes the "(" at i */
static size_t close_of(const char *s, size_t i, size_t n)
{
    int depth = 0;
    while (i < n) {
        size_t j = skip(s, i, n);
        if (j != i) { i = j; continue; }
        if (s[i] == '(') depth++;
        else if (s[i] == ')' && --depth == 0) return i;
        i++;
    }
    return n;
}

/* the next item at this level from i: a literal, a comment, a parenthesized group or one
   character; returns its end and whether it is a word (an identifier or keyword) */
static size_t next(const char *s, size_t i, size_t n, int *word)
{
    *word = 0;
    size_t j = skip(s, i, n);
    if (j != i) return j;
    if (s[i] == '(') {
        size_t e = close_of(s, i, n);
        return e < n ? e + 1 : n;
    }
    if (ident((unsigned char)s[i])) {
        *word = !(i > 0 && (ident((unsigned char)s[i - 1])));
        while (i < n && ident((unsigned char)s[i])) i++;
        return i;
    }
    return i + 1;
}

static int is_word(const char *s, size_t i, size_t end, const char *w)
{
    return end - i == strlen(w) && !strncasecmp(s + i, w, end - i);
}

static int is_marker(const char *s, size_t i, size_t end)
{
    if (s[i] != '(') return 0;
    for (i++; i < end - 1; i++)
        if (s[i] != '+' && !isspace((unsigned char)s[i])) return 0;
    return 1;
}

static char *trimmed(const char *s, size_t a, size_t b)
{
    while (a < b && isspace((unsigned char)s[a])) a++;
    while (b > a && isspace((unsigned char)s[b - 1])) b--;
    char *t = malloc(b - a + 1);
    memcpy(t, s + a, b - a);
    t[b - a] = 0;
    return t;
}

/* splits s[a, b) at this level by the separator (a comma, or AND outside BETWEEN) */
static int split(const char *s, size_t a, size_t b, int comma, char ***parts)
{
    int count = 0, between = 0, word;
    size_t start = a, i = a;
    *parts = NULL;
    while (i <= b) {
        size_t e = i < b ? next(s, i, b, &word) : b;
        int at = i == b || (comma ? s[i] == ',' : word && is_word(s, i, e, "AND") && !between);
        if (!comma && word && is_word(s, i, e, "BETWEEN")) between = 1;
        else if (!comma && word && is_word(s, i, e, "AND")) between = 0;
        if (at) {
            *parts = realloc(*parts, (count + 1) * sizeof **parts);
            (*parts)[count++] = trimmed(s, start, i);
            start = e;
            if (i == b) break;
        }
        i = e;
    }
    return count;
}

/* the alias of a FROM item: its last word */
static char *alias_of(const char *item)
{
    size_t n = strlen(item), i = 0, a = 0, b = 0;
    int word;
    while (i < n) {
        size_t e = next(item, i, n, &word);
        if (word) a = i, b = e;
        i = e;
    }
    return trimmed(item, a, b);
}

/* the aliases that the condition names ("alias.column"), as a list of indexes of the items */
static int names(const char *cond, char **aliases, int which)
{
    size_t n = strlen(cond), i = 0;
    int word;
    while (i < n) {
        size_t e = next(cond, i, n, &word);
        if (word && e < n && cond[e] == '.' && i + strlen(aliases[which]) == e && !strncasecmp(cond + i, aliases[which], e - i))
            return 1;
        i = e;
    }
    return 0;
}

/* one query block with (+) in its WHERE at this level */
static void outer_join(const char *s, size_t a, size_t b, Buf *out)
{
    size_t from = 0, where = 0, stop = b, i = a;
    int word;
    while (i < b) {
        size_t e = next(s, i, b, &word);
        if (word && !from && is_word(s, i, e, "FROM")) from = e;
        else if (word && from && !where && is_word(s, i, e, "WHERE")) where = i;
        else if (word && where && stop == b && (is_word(s, i, e, "GROUP") || is_word(s, i, e, "ORDER")
                 || is_word(s, i, e, "HAVING") || is_word(s, i, e, "CONNECT") || is_word(s, i, e, "START")
                 || is_word(s, i, e, "FOR"))) stop = i;
        i = e;
    }
    int marked = 0;
    for (i = where; where && i < stop;) {
        size_t e = next(s, i, stop, &word);
        marked |= is_marker(s, i, e);
        i = e;
    }
    if (!marked) {
        put(out, s + a, b - a);
        return;
    }
    char **items, **conds;
    int nitems = split(s, from, where, 1, &items), nconds = split(s, where + 5, stop, 0, &conds);
    char **aliases = malloc(nitems * sizeof *aliases);
    int *optional = calloc(nitems, sizeof *optional), *cond_of = malloc(nconds * sizeof *cond_of);
    for (int k = 0; k < nitems; k++) aliases[k] = alias_of(items[k]);
    /* each marked condition goes to the ON of the table that it marks, less its marks */
    for (int c = 0; c < nconds; c++) {
        char *t = conds[c];
        size_t n = strlen(t), j = 0;
        Buf clean = { 0, 0 };
        cond_of[c] = -1;
        while (j < n) {
            size_t e = next(t, j, n, &word);
            if (is_marker(t, j, e)) {
                /* alias.column(+): the alias is the word before the last "." */
                size_t k = clean.n;
                while (k > 0 && isspace((unsigned char)clean.s[k - 1])) k--;
                clean.n = k;
                while (k > 0 && ident((unsigned char)clean.s[k - 1])) k--;
                size_t dot = k;
                if (dot > 0 && clean.s[dot - 1] == '.') {
                    size_t m = dot - 1;
                    while (m > 0 && ident((unsigned char)clean.s[m - 1])) m--;
                    for (int x = 0; x < nitems; x++)
                        if (strlen(aliases[x]) == dot - 1 - m && !strncasecmp(clean.s + m, aliases[x], dot - 1 - m)) cond_of[c] = x;
                }
            } else {
                put(&clean, t + j, e - j);
            }
            j = e;
        }
        if (cond_of[c] >= 0) {
            optional[cond_of[c]] = 1;
            free(conds[c]);
            conds[c] = clean.s;
        } else {
            free(clean.s);
        }
    }
    put(out, s + a, from - a);
    puts_(out, " ");
    int first = 1;
    for (int k = 0; k < nitems; k++) {
        if (optional[k]) continue;
        if (!first) puts_(out, " CROSS JOIN ");
        puts_(out, items[k]);
        first = 0;
    }
    /* the outer-joined tables, each after the others that its ON names */
    int *placed = calloc(nitems, sizeof *placed);
    for (int round = 0; round < nitems; round++) {
        for (int k = 0; k < nitems; k++) {
            if (!optional[k] || placed[k]) continue;
            int ready = 1;
            for (int c = 0; c < nconds && round < nitems - 1; c++)
                for (int x = 0; x < nitems; x++)
                    if (cond_of[c] == k && x != k && optional[x] && !placed[x] && names(conds[c], aliases, x)) ready = 0;
            if (!ready) continue;
            placed[k] = 1;
            puts_(out, " LEFT JOIN ");
            puts_(out, items[k]);
            puts_(out, " ON ");
            int on = 0;
            for (int c = 0; c < nconds; c++) {
                if (cond_of[c] != k) continue;
                if (on++) puts_(out, " AND ");
                puts_(out, conds[c]);
            }
        }
    }
    int rest = 0;
    for (int c = 0; c < nconds; c++) {
        if (cond_of[c] >= 0 || !*conds[c]) continue;
        puts_(out, rest++ ? " AND " : " WHERE ");
        puts_(out, conds[c]);
    }
    puts_(out, " ");
    put(out, s + stop, b - stop);
    for (int k = 0; k < nitems; k++) free(items[k]), free(aliases[k]);
    for (int c = 0; c < nconds; c++) free(conds[c]);
    free(items), free(conds), free(aliases), free(optional), free(cond_of), free(placed);
}

/* whether the database holds a package (NAME_PACKAGE) or a DATE column (NAME_DATE) of that name */
enum { NAME_PACKAGE, NAME_DATE };
typedef int (*Names)(int kind, const char *name, size_t length, void *context);

/* the end of the name or "alias.name" at i, which no "(" follows (a column, SYSDATE), or i */
static size_t column_at(const char *s, size_t i, size_t n)
{
    size_t f = i, g;
    if (i >= n || !ident((unsigned char)s[i]) || isdigit((unsigned char)s[i]) || (i > 0 && (s[i - 1] == '.' || s[i - 1] == ':' || ident((unsigned char)s[i - 1]))))
        return i;
    while (f < n && ident((unsigned char)s[f])) f++;
    if (f + 1 < n && s[f] == '.' && ident((unsigned char)s[f + 1]))
        for (f++; f < n && ident((unsigned char)s[f]); f++);
    for (g = f; g < n && isspace((unsigned char)s[g]); g++);
    return g < n && (s[g] == '(' || s[g] == '.') ? i : f;
}

/* whether s[a, b) is SYSDATE or names a DATE column */
static int is_date_at(const char *s, size_t a, size_t b, Names names, void *context)
{
    size_t c = b;
    while (c > a && s[c - 1] != '.') c--;
    return (b - a == 7 && !strncasecmp(s + a, "SYSDATE", 7)) || names(NAME_DATE, s + c, b - c, context);
}

static char *rewrite(const char *s, size_t n, Names names, void *context)
{
    Buf out = { 0, 0 };
    size_t i = 0;
    int marked = 0, word;
    puts_(&out, "");
    while (i < n) {
        size_t e = next(s, i, n, &word);
        /* PKG.FN, not followed by "(": a call of the package's function */
        if (word && e + 1 < n && s[e] == '.' && ident((unsigned char)s[e + 1]) && !(i > 0 && s[i - 1] == '.')) {
            size_t f = e + 1, g;
            while (f < n && ident((unsigned char)s[f])) f++;
            for (g = f; g < n && isspace((unsigned char)s[g]); g++);
            if ((g == n || s[g] != '(') && !(f < n && s[f] == '.') && names(NAME_PACKAGE, s + i, e - i, context)) {
                put(&out, s + i, f - i);
                puts_(&out, "()");
                i = f;
                continue;
            }
        }
        /* d + n, d - n, d + x, d1 - d2: Oracle's arithmetic of dates, in days */
        size_t f = word ? column_at(s, i, n) : i, p = f, r = f, q;
        while (p < n && isspace((unsigned char)s[p])) p++;
        if (f > i && p + 1 < n && (s[p] == '+' || s[p] == '-') && s[p + 1] != '-' && is_date_at(s, i, f, names, context)) {
            for (r = p + 1; r < n && isspace((unsigned char)s[r]); r++);
            for (q = r; q < n && (isdigit((unsigned char)s[q]) || s[q] == '.'); q++);
            if (q == r || (q < n && ident((unsigned char)s[q]))) q = column_at(s, r, n);
            if (q - r == 8 && !strncasecmp(s + r, "INTERVAL", 8)) q = r;
            if (q > r && s[p] == '-' && is_date_at(s, r, q, names, context)) {
                puts_(&out, "TIMESTAMPDIFF(SECOND, ");
                put(&out, s + r, q - r);
                puts_(&out, ", ");
                put(&out, s + i, f - i);
                puts_(&out, ") / 86400");
                i = q;
                continue;
            }
            if (q > r) {
                put(&out, s + i, f - i);
                put(&out, s + p, 1);
                puts_(&out, " INTERVAL ");
                put(&out, s + r, q - r);
                puts_(&out, " DAY");
                i = q;
                continue;
            }
        }
        if (e - i > 2 && s[i] == '-' && s[i + 1] == '-' && !isspace((unsigned char)s[i + 2])) {
            puts_(&out, "-- ");
            put(&out, s + i + 2, e - i - 2);
            i = e;
            continue;
        }
        if (s[i] != '(' || e - i < 2 || s[e - 1] != ')') {
            put(&out, s + i, e - i);
            i = e;
            continue;
        }
        if (is_marker(s, i, e)) {
            marked = 1;
            puts_(&out, "(+)");
            i = e;
            continue;
        }
        char *inner = rewrite(s + i + 1, e - i - 2, names, context);
        puts_(&out, "(");
        puts_(&out, inner);
        puts_(&out, ")");
        free(inner);
        /* TO_DATE(...) + n */
        size_t w = out.n, j;
        int depth = 0;
        while (w > 0) {
            w--;
            if (out.s[w] == ')') depth++;
            else if (out.s[w] == '(' && --depth == 0) break;
        }
        j = w;
        while (j > 0 && isspace((unsigned char)out.s[j - 1])) j--;
        size_t start = j;
        while (start > 0 && ident((unsigned char)out.s[start - 1])) start--;
        i = e;
        /* TO_CHAR(x), one argument */
        char **args;
        int count = split(out.s, w + 1, out.n - 1, 1, &args);
        for (int k = 0; k < count; k++) free(args[k]);
        free(args);
        if (j - start == 7 && !strncasecmp(out.s + start, "TO_CHAR", 7) && !(start > 0 && out.s[start - 1] == '.') && count == 1) {
            char *x = trimmed(out.s, w + 1, out.n - 1);
            out.n = start;
            puts_(&out, "CAST(");
            puts_(&out, x);
            puts_(&out, " AS CHAR)");
            free(x);
            continue;
        }
        if (j - start == 7 && !strncasecmp(out.s + start, "TO_DATE", 7) && !(start > 0 && out.s[start - 1] == '.')) {
            size_t p = i;
            while (p < n && isspace((unsigned char)s[p])) p++;
            if (p < n && (s[p] == '+' || s[p] == '-')) {
                char op = s[p++];
                while (p < n && isspace((unsigned char)s[p])) p++;
                size_t d = p;
                while (p < n && (isdigit((unsigned char)s[p]) || s[p] == '.')) p++;
                if (p > d && !(p < n && ident((unsigned char)s[p]))) {
                    char sign[2] = { op, 0 };
                    puts_(&out, " ");
                    puts_(&out, sign);
                    puts_(&out, " INTERVAL ");
                    put(&out, s + d, p - d);
                    puts_(&out, " DAY");
                    i = p;
                }
            }
        }
    }
    if (!marked) return out.s;
    /* the query blocks of this level, between UNION, MINUS and INTERSECT */
    Buf joined = { 0, 0 };
    puts_(&joined, "");
    size_t a = 0;
    i = 0;
    while (i <= out.n) {
        size_t e = i < out.n ? next(out.s, i, out.n, &word) : out.n;
        if (i == out.n || (word && (is_word(out.s, i, e, "UNION") || is_word(out.s, i, e, "MINUS") || is_word(out.s, i, e, "INTERSECT")))) {
            outer_join(out.s, a, i, &joined);
            if (i == out.n) break;
            put(&joined, out.s + i, e - i);
            a = e;
        }
        i = e;
    }
    free(out.s);
    return joined.s;
}

char *oracle_sql_rewrite(const char *sql, Names names, void *context)
{
    return rewrite(sql, strlen(sql), names, context);
}

/* puts each bound value (its literal, from value_of) in the place of its :name; NULL, with the
   name in missing, when a name has no value */
char *oracle_sql_bind(const char *sql, char *(*value_of)(const char *name, size_t length, void *context), void *context,
                      char *missing, size_t size)
{
    Buf out = { 0, 0 };
    size_t n = strlen(sql), i = 0;
    puts_(&out, "");
    while (i < n) {
        size_t j = skip(sql, i, n);
        if (j != i) {
            put(&out, sql + i, j - i);
            i = j;
            continue;
        }
        if (sql[i] == ':' && i + 1 < n && (isalpha((unsigned char)sql[i + 1]) || sql[i + 1] == '_') && !(i > 0 && sql[i - 1] == ':')) {
            size_t e = i + 1;
            while (e < n && ident((unsigned char)sql[e])) e++;
            char *value = value_of(sql + i + 1, e - i - 1, context);
            if (!value) {
                size_t m = e - i < size ? e - i : size - 1;
                memcpy(missing, sql + i, m);
                missing[m] = 0;
                free(out.s);
                return NULL;
            }
            puts_(&out, value);
            free(value);
            i = e;
            continue;
        }
        put(&out, sql + i, 1);
        i++;
    }
    return out.s;
}
