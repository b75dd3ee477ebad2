/*
 * Rewrites a generated SQL Server query string before it runs, using the user's free-text prompt
 * and a comma-separated "Name TYPE" schema string as hints. ProcessQuery is the only entry point
 * and applies every step, in a fixed order, to the sqlQuery field. First it fills a PIVOT IN list
 * with the column's distinct values read from the database. Next it adjusts date comparisons for
 * birthday or relative-date prompts. Then it widens gender equality tests into IN lists, turns
 * text equality into accent-insensitive LIKE patterns, and finally adds or removes GROUP BY. Each
 * step matches text left by the earlier ones, so reordering them changes the output.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Zaltelin.Models;
using System.Globalization;

namespace Zaltelin
{
    /// <summary>
    /// Holds one query together with its context; ProcessQuery overwrites sqlQuery, so a second
    /// call works on the already rewritten text rather than the original query.
    /// </summary>
    public class SqlQueryProcessor
    {
        /// <summary>
        /// Working copy of the query; each rewrite step in ProcessQuery reads it and stores its
        /// result back here.
        /// </summary>
        private string sqlQuery;
        /// <summary>
        /// Used only as the FROM target when reading distinct PIVOT values; any ']' is doubled
        /// there before the name is wrapped in brackets.
        /// </summary>
        private string realTableName;
        private string userPrompt;
        /// <summary>
        /// Expected as entries like "Nombre NVARCHAR, Edad INT"; the schema helpers split on commas
        /// and rely on the field name coming first and the type name being the last word.
        /// </summary>
        private string tableSchema;
        private string connectionString;

        public SqlQueryProcessor(string query, string realTableName, string schema, string prompt)
        {
            sqlQuery = query;
            this.realTableName = realTableName;
            tableSchema = schema;
            userPrompt = prompt;
            // The connection string is read once, when the object is built, and is used only by
            // GetDistinctFieldValues.
            connectionString = Configuration.strConn;
        }

        public string ProcessQuery()
        {
            string birthdateField;

            // Handle PIVOT processing
            if (Regex.IsMatch(sqlQuery, @"\bPIVOT\b", RegexOptions.IgnoreCase))
            {
                // Captures the bracketed column of a "FOR [col] IN (...)" clause, e.g. "FOR
                // [Ciudad] IN ([A])" gives Ciudad; an unbracketed column does not match, and the
                // query then stays as it is.
                Match match = Regex.Match(sqlQuery, @"FOR\s+\[(?<Field>[^\]]+)\]\s+IN\s*\([^)]+\)", RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    string field = match.Groups["Field"].Value;
                    // Opens a database connection; each value comes back already bracketed, e.g.
                    // [Lima], [Madrid], ready to use as a PIVOT column name.
                    List<string> distinctValues = GetDistinctFieldValues(field);
                    string inClause = "FOR [" + field + "] IN (" + string.Join(", ", distinctValues) + ")";
                    // The replace covers every FOR ... IN clause in the query, not only the one
                    // matched above, and puts the same rebuilt list in each.
                    sqlQuery = Regex.Replace(sqlQuery, @"FOR\s+\[.+?\]\s+IN\s*\([^)]+\)", inClause, RegexOptions.IgnoreCase);
                }
            }

            // The exact-day birthday rewrite and the month, week and year rewrites in the else
            // branch never both run on one query.
            if (BirthdayComparison(userPrompt, tableSchema, out birthdateField))
            {
                // Turns an exact date match into a day-and-month match so the birth year is
                // ignored, e.g. TRY_CAST([FechaNac] AS DATE) = CAST(GETDATE() AS DATE) becomes
                // DAY(...) = DAY(GETDATE()) AND MONTH(...) = MONTH(GETDATE()).
                sqlQuery = Regex.Replace(
                    sqlQuery,
                    "TRY_CAST\\(\\[" + birthdateField + "\\] AS DATE\\) = CAST\\(GETDATE\\(\\) AS DATE\\)",
                    "DAY(TRY_CAST([" + birthdateField + "] AS DATE)) = DAY(GETDATE()) AND MONTH(TRY_CAST([" + birthdateField + "] AS DATE)) = MONTH(GETDATE())",
                    RegexOptions.IgnoreCase
                );
            }
            else
            {
                string dateField, dateComparisonType;
                if (GeneralBirthdayComparison(userPrompt, tableSchema, out dateField, out dateComparisonType))
                {
                    // Drops an " AND YEAR(TRY_CAST([x] AS DATE)) = YEAR(GETDATE())" condition, so
                    // a month or week birthday query is not limited to people born this year; only
                    // a year test that follows AND is removed.
                    string yearRemovalPattern = @"\s+AND\s+YEAR\(TRY_CAST\(\[.*?\]\s+AS\s+DATE\s*\)\)\s*=\s*YEAR\(GETDATE\(\)\)";
                    sqlQuery = Regex.Replace(sqlQuery, yearRemovalPattern, "", RegexOptions.IgnoreCase);

                    // These are plain substring tests, so unlike the regex they are case-sensitive
                    // and need the exact spacing shown.
                    if (sqlQuery.Contains("YEAR(TRY_CAST([") && sqlQuery.Contains("] AS DATE)) = YEAR(GETDATE())"))
                    {
                        sqlQuery = Regex.Replace(sqlQuery, yearRemovalPattern, "", RegexOptions.IgnoreCase);
                    }

                    // dateComparisonType is null when the prompt matched a birthday phrase but has
                    // no whole word mes, month, semana or week, e.g. "cumplir anos no dia"; then
                    // only the year removal above applies.
                    if (dateComparisonType == "month")
                    {
                        // Match and replacement describe the same month test; only letter case and
                        // spacing around "=" can differ, so the comparison's meaning is kept.
                        sqlQuery = Regex.Replace(
                            sqlQuery,
                            @"\bMONTH\(TRY_CAST\(\[" + dateField + @"\] AS DATE\)\)\s*=\s*MONTH\(GETDATE\(\)\)\b",
                            "MONTH(TRY_CAST([" + dateField + "] AS DATE)) = MONTH(GETDATE())",
                            RegexOptions.IgnoreCase
                        );
                    }
                    else if (dateComparisonType == "week")
                    {
                        // Eliminar la parte redundante y preservar la sentencia para la semana
                        sqlQuery = Regex.Replace(
                            sqlQuery,
                            @"\bAND\b\s*\bDATEPART\b\s*\(\s*\bYEAR\b\s*,\s*TRY_CAST\s*\(\s*\[.*?\]\s*AS\s*DATE\s*\)\s*\)\s*=\s*DATEPART\b\s*\(\s*\bYEAR\b\s*,\s*GETDATE\s*\(\s*\)\s*\)",
                            "", // Eliminar la parte del año que es redundante
                            RegexOptions.IgnoreCase
                        );

                        // Asegúrate de que se mantenga la comparación de semana sin alteraciones
                        sqlQuery = Regex.Replace(
                            sqlQuery,
                            @"DATEPART\(\s*wk\s*,\s*TRY_CAST\(\s*\[.*?\]\s*AS\s*DATE\s*\)\s*\)\s*=\s*DATEPART\(\s*wk\s*,\s*GETDATE\(\)\s*\)",
                            "DATEPART(week, TRY_CAST([" + dateField + "] AS DATE)) = DATEPART(week, GETDATE())",
                            RegexOptions.IgnoreCase
                        );

                        // Remover cualquier otra comparación redundante, como las fechas completas para la semana
                        sqlQuery = Regex.Replace(
                            sqlQuery,
                            @"TRY_CAST\(\s*\[.*?\]\s*AS\s*DATE\s*\)\s*>=\s*DATEADD\(DAY, -7, GETDATE\(\)\)\s*AND\s*TRY_CAST\(\s*\[.*?\]\s*AS\s*DATE\s*\)\s*<=\s*GETDATE\(\)",
                            "DATEPART(week, TRY_CAST([" + dateField + "] AS DATE)) = DATEPART(week, GETDATE())",
                            RegexOptions.IgnoreCase
                        );
                    }
                }
                else if (!IsCurrentDateReference(userPrompt))
                {
                    // Reached when the prompt has no birthday wording and no relative-date word
                    // such as "hoy" or "this year"; any current-year condition is then dropped so
                    // the query is not limited to the present year. Note that this pattern allows
                    // zero spaces before DATE.
                    string yearRemovalPattern = @"\s+AND\s+YEAR\(TRY_CAST\(\[.*?\]\s+AS\s*DATE\s*\)\)\s*=\s*YEAR\(GETDATE\(\)\)";
                    sqlQuery = Regex.Replace(sqlQuery, yearRemovalPattern, "", RegexOptions.IgnoreCase);

                    if (sqlQuery.Contains("YEAR(TRY_CAST([") && sqlQuery.Contains("] AS DATE)) = YEAR(GETDATE())"))
                    {
                        sqlQuery = Regex.Replace(sqlQuery, yearRemovalPattern, "", RegexOptions.IgnoreCase);
                    }
                }
            }

            // Gender widening must run before the LIKE step: it looks for "[Sexo] = 'Mujer'", and
            // after the LIKE step that would already read "LIKE '%Mujer%'" and no longer match.
            sqlQuery = AdjustGenderComparison(sqlQuery);
            // Runs after the gender step, whose "IN (...)" output has no "=" literal, so the LIKE
            // regex leaves those lists alone.
            sqlQuery = ForceLikeForTextColumns(sqlQuery, userPrompt, tableSchema);
            // Runs last, so GROUP BY columns are taken from the final SELECT list.
            sqlQuery = AdjustGrouping(sqlQuery, userPrompt);


            return sqlQuery;
        }

        /// <summary>
        /// Rebuilds every "field [NOT] op 'literal'" comparison in the query, where op is =,
        /// &lt;&gt; or LIKE. Prompt keywords and numeric fields keep their operator. Text fields
        /// get accent-insensitive LIKE with a wildcard around each word. Fields not found in the
        /// schema keep = and &lt;&gt;. A literal containing a quote does not match, because the
        /// value group excludes "'".
        /// </summary>
        private string ForceLikeForTextColumns(string query, string userPrompt, string tableSchema)
        {
            // Palabras clave para coincidencias exactas
            string[] exactMatchKeywords = new string[]
            {
                "exactamente", "coincide con", "igual", "es igual a", "igual a", "igual que", "terminados", "comiencen",
                "exatamente", "coincide com", "igual", "é igual a", "igual a", "igual que", "terminados", "começam",
                "exactly", "matches", "equal", "is equal to", "equals", "ends with", "starts with"
            };

            // Regex corregido para detectar el espacio y operador
            Regex regex = new Regex(@"(\[?\w+\]?)\s*(\bNOT\b\s+)?(=|<>|LIKE)\s*'([^']*)'", RegexOptions.IgnoreCase);

            // Every match is rebuilt, even when nothing changes, so spacing is normalised, e.g.
            // [A]='x' becomes "[A]  = 'x'" with two spaces where NOT is absent.
            return regex.Replace(query, m =>
            {
                string fieldName = m.Groups[1].Value.Trim();
                // When NOT is absent this group yields an empty string, which later means "no
                // NOT".
                string notOperator = m.Groups[2].Value?.Trim().ToUpper() ?? ""; // Si NOT es null, asignamos vacío
                string operatorSymbol = m.Groups[3].Value.Trim().ToUpper(); // Operador detectado (=, <>, LIKE)
                string value = m.Groups[4].Value.Trim(); // Valor
                notOperator = notOperator.Replace("[", "").Replace("]", "").Trim(); // Eliminar corchetes


                // Extraer solo el nombre del campo sin corchetes para la validación
                string cleanedFieldName = fieldName
                    .TrimStart('[')
                    .TrimEnd(']');

                // Si contiene palabras clave de coincidencia exacta, se mantiene el operador original
                if (exactMatchKeywords.Any(keyword => userPrompt.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    // The keyword test looks at the whole prompt, not at this comparison, so one
                    // word such as "igual" or "equal" leaves every comparison in the query as
                    // written. It is a substring test, so "equals" and "starts with" also count.
                    return $"{fieldName} {notOperator} {operatorSymbol} '{value}'";
                }

                // Si es un campo numérico, usar el operador original
                if (IsNumericField(cleanedFieldName, tableSchema))
                {
                    // Numeric fields keep =, <> or LIKE as is, with the literal still in quotes.
                    return $"{fieldName} {notOperator} {operatorSymbol} '{value}'";
                }

                // Aplica LIKE si el operador es "=" y el campo es de texto
                if (operatorSymbol == "=" && IsTextField(cleanedFieldName, tableSchema))
                {
                    // Only fields the schema lists with a text type are converted; an unknown
                    // field keeps =.
                    operatorSymbol = "LIKE"; // Convertimos la comparación en LIKE
                }

                // Si el campo de texto tiene 'NOT' antes, o el operador es '<>', aplicamos NOT LIKE
                if ((!string.IsNullOrEmpty(notOperator) || operatorSymbol == "<>") && IsTextField(cleanedFieldName, tableSchema))
                {
                    // On a text field, "<>" or a leading NOT becomes NOT LIKE, e.g. [Ciudad] <>
                    // 'Lima' ends as [Ciudad] COLLATE Latin1_General_CI_AI NOT LIKE '%Lima%'.
                    operatorSymbol = "LIKE";
                    notOperator = "NOT"; // Añadimos NOT al operador final
                }

                // Agregar comodines a la expresión
                if (operatorSymbol == "LIKE")
                {
                    // Procesamos el valor para eliminar cualquier comodín existente
                    string[] valueSplit = System.Text.RegularExpressions.Regex.Replace(value, "%", "").Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // Existing % signs are removed and each word is wrapped, e.g. "San  José%"
                    // gives "San José" split into two words, which becomes "%San% %José%"; an
                    // empty literal gives LIKE ''.
                    string valueWithWildcards = string.Join(" ", valueSplit.Select(p => $"%{p}%")); // Agregamos % a cada término

                    // The CI_AI collation makes SQL Server compare case- and accent-insensitively.
                    // This branch also handles a LIKE already present on a field that is neither
                    // numeric nor in the schema.
                    return $"{fieldName} COLLATE Latin1_General_CI_AI {notOperator} LIKE '{valueWithWildcards}'";
                }


                // Retornar la cadena construida sin ningún cambio si todo ha sido manejado correctamente
                return $"{fieldName} {notOperator} {operatorSymbol} '{value}'";
            });

        }
        /// <summary>
        /// A schema entry matches when it starts with the field name plus a space (so "Nombre" does
        /// not match "NombreCompleto NVARCHAR") and ends with a text type. A sized type such as
        /// "NVARCHAR(50)" does not end with any listed name, so it is not treated as text.
        /// </summary>
        private bool IsTextField(string fieldName, string tableSchema)
        {
            string[] textTypes = { "VARCHAR", "NVARCHAR", "TEXT", "CHAR", "NCHAR" };

            return tableSchema.Split(',')
                .Select(f => f.Trim())
                .Any(f => f.StartsWith(fieldName + " ", StringComparison.OrdinalIgnoreCase) &&
                          textTypes.Any(t => f.EndsWith(t, StringComparison.OrdinalIgnoreCase)));
        }

        private bool IsNumericField(string fieldName, string tableSchema)
        {
            // Uses the same entry rules as IsTextField; the suffix "INT" alone already covers
            // BIGINT, SMALLINT and TINYINT.
            string[] numericTypes = { "INT", "DECIMAL", "FLOAT", "BIGINT", "SMALLINT", "NUMERIC", "TINYINT", "REAL" };

            return tableSchema.Split(',')
                .Select(f => f.Trim())
                .Any(f => f.StartsWith(fieldName + " ", StringComparison.OrdinalIgnoreCase) &&
                          numericTypes.Any(t => f.EndsWith(t, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// Location questions such as "where are" drop the GROUP BY unless an aggregate word is
        /// present. Without RegexOptions.Singleline the removal stops at the end of the line or at
        /// ORDER BY. A prompt with "agrupa" and no existing GROUP BY gets one built from the
        /// non-aggregate SELECT columns. Otherwise the query is returned unchanged.
        /// </summary>
        private string AdjustGrouping(string query, string userPrompt)
        {
            // Patterns to detect if the prompt is asking about location
            string[] locationPatterns = new string[]
            {
                @"\bdónde tengo\b",          // Spanish
                @"\bdónde hay\b",            // Spanish
                @"\bdónde se encuentra\b",   // Spanish
                @"\bdónde está\b",           // Spanish
                @"\bdónde están\b",          // Spanish
                @"\bonde eu tenho\b",        // Portuguese
                @"\bonde tem\b",             // Portuguese
                @"\bonde está\b",            // Portuguese
                @"\bonde ficam\b",           // Portuguese
                @"\bonde se encontra\b",     // Portuguese
                @"\bwhere do i have\b",      // English
                @"\bwhere is\b",             // English
                @"\bwhere are\b",            // English
                @"\bwhere can i find\b",     // English
                @"\bwhere is located\b"      // English
            };

            // Check if prompt contains location-asking keywords
            if (locationPatterns.Any(pattern => Regex.IsMatch(userPrompt, pattern, RegexOptions.IgnoreCase)))
            {
                // If asking about location, remove GROUP BY clause (unless an aggregate needs it) and keep WHERE and ORDER BY
                if (!Regex.IsMatch(query, @"\bSUM\b|\bCOUNT\b|\bAVG\b|\bMAX\b|\bMIN\b", RegexOptions.IgnoreCase))
                    query = Regex.Replace(query, @"\bGROUP BY\b.*?(?=\bORDER BY\b|$)", "", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            }
            // Handle the "agrupa por" case
            else if (Regex.IsMatch(userPrompt, @"\bagrupa\b", RegexOptions.IgnoreCase) &&
                     !Regex.IsMatch(query, @"\bGROUP BY\b", RegexOptions.IgnoreCase))
            {
                // Lazy matching stops at the first FROM, so a subquery inside the SELECT list cuts
                // the captured column list short.
                Match match = Regex.Match(query, @"SELECT\s+(.*?)\s+FROM", RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    // Splits the SELECT list on commas, strips a trailing "AS alias" and drops
                    // aggregate columns, e.g. "[Ciudad], COUNT(*) AS Total" leaves only [Ciudad];
                    // commas inside function arguments also split.
                    List<string> columns = match.Groups[1].Value
                                                 .Split(',')
                                                 .Select(f => Regex.Replace(f.Trim(), @"\s+AS\s+(\[[^\]]*\]|\w+)$", "", RegexOptions.IgnoreCase))
                                                 .Where(f => !Regex.IsMatch(f, @"\bSUM\b|\bCOUNT\b|\bAVG\b|\bMAX\b|\bMIN\b", RegexOptions.IgnoreCase))
                                                 .ToList();

                    // When every selected column is an aggregate, no GROUP BY is added.
                    if (columns.Count > 0)
                    {
                        Match orderBy = Regex.Match(query, @"\s+ORDER BY\b", RegexOptions.IgnoreCase);
                        // The match index points at the whitespace before ORDER BY, so "... WHERE
                        // x ORDER BY y" becomes "... WHERE x GROUP BY [Ciudad] ORDER BY y"; with
                        // no ORDER BY the clause is appended at the end.
                        query = query.Insert(orderBy.Success ? orderBy.Index : query.Length, " GROUP BY " + string.Join(", ", columns));
                    }
                }
            }

            return query;
        }

        /// <summary>
        /// Opens its own connection for each call and returns each distinct non-null, non-empty
        /// value of the column, bracketed for use as a PIVOT column name; the list is empty when
        /// there are none.
        /// </summary>
        private List<string> GetDistinctFieldValues(string fieldName)
        {
            List<string> values = new List<string>();

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                using (SqlCommand command = connection.CreateCommand())
                {
                    // A ']' in a name is doubled so the bracketed identifier in the generated SQL
                    // stays one identifier.
                    string quotedField = fieldName.Replace("]", "]]");
                    string quotedTable = realTableName?.Replace("]", "]]");
                    command.CommandType = CommandType.Text;
                    // Casting to NVARCHAR(MAX) lets the empty-string filter work on columns of any
                    // type; ISNULL folds NULL into the same test.
                    command.CommandText = $"SELECT DISTINCT [{quotedField}] FROM [{quotedTable}] WHERE ISNULL(CAST([{quotedField}] AS NVARCHAR(MAX)), '') <> ''";
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                // Dates use the sortable "s" format (yyyy-MM-ddTHH:mm:ss), and
                                // other values use the invariant culture, so 3.5 is written as
                                // "3.5" and never as "3,5".
                                string fieldValue = reader.GetValue(0) is DateTime fecha ? fecha.ToString("s") : Convert.ToString(reader.GetValue(0), CultureInfo.InvariantCulture);
                                if (!string.IsNullOrEmpty(fieldValue))
                                {
                                    // The value is bracket-quoted with ']' doubled, e.g. a]b
                                    // becomes [a]]b].
                                    values.Add("[" + fieldValue.Replace("]", "]]") + "]");
                                }
                            }
                        }
                    }
                }
            }

            return values;
        }

        /// <summary>
        /// Returns true only when the prompt contains a birthday phrase and none of the month or
        /// week words, which are unanchored, so "mes" inside any word also blocks it. The field is
        /// chosen by pattern order, not schema order: with FechaAlta and FechaNacimiento,
        /// "nacimiento" is tried before "fecha", so FechaNacimiento wins.
        /// </summary>
        private bool BirthdayComparison(string prompt, string tableSchema, out string birthdateField)
        {
            // Expresiones regulares para detectar cumpleaños del día en español, inglés y portugués
            string[] birthdayPatterns = {
                @"cumpl[ae]n? años",  // Pattern for "cumplen años" or "cumple años"
                @"cumpleaños (?:hoy|el día de hoy|del día)",
                @"hoy es (?:su|el) cumpleaños",
                @"birthday (?:today|on the day)",  // Patrón para "cumplen años hoy"
                @"turn years (?:today|on the day)", // English for "cumplen años hoy"
                @"celebrate (?:their|his|her) birthday (?:today|on the day)", // English for "cumplen años hoy"
                @"aniversario (?:hoy|el día de hoy|del día)",
                @"cumpr[ae]m? anos (?:hoje|no dia de hoje|do dia)",
                @"parabéns para quem (?:faz anos hoje|celebra seu aniversário hoje|tem aniversário no dia)",
                @"faz anos hoje",
                @"hoje é o aniversário de",
                @"fazem aniversário (?:hoje|no dia)",
                @"celebrar aniversário (?:hoje|no dia)",
                @"festejar aniversário (?:hoje|no dia)",
                @"feliz aniversário",
                @"today is their birthday"
            };

            // Excluir los meses y semana del filtro de cumpleaños
            string[] excludedMonths = { @"mes", @"semana", @"month", @"week", @"mês", @"semana" };
            // Patrones de nombres de campos de fecha de nacimiento en español, inglés y portugués
            string[] birthdateFields = { @"datanasc", @"nascimento", @"nacimiento", @"dob", @"birth", "fecha", "date", "data_nasc", "data de nascimento", "fecha de nacimiento" };

            // Extraer los nombres de campos del esquema de la tabla
            List<string> fields = ExtractFieldNames(tableSchema);

            // Verificar si se detecta un patrón de cumpleaños y que no se mencione un mes
            if (Regex.IsMatch(prompt, string.Join("|", birthdayPatterns), RegexOptions.IgnoreCase) &&
                !Regex.IsMatch(prompt, string.Join("|", excludedMonths), RegexOptions.IgnoreCase))
            {
                // Detectar si hay un campo de fecha de nacimiento en el esquema
                foreach (string fieldPattern in birthdateFields)
                {
                    // The pattern is unanchored, so it matches any field name that contains it,
                    // ignoring case.
                    string fieldMatch = fields.FirstOrDefault(field => Regex.IsMatch(field, fieldPattern, RegexOptions.IgnoreCase));

                    if (!string.IsNullOrEmpty(fieldMatch))
                    {
                        birthdateField = fieldMatch;
                        return true;
                    }
                }
            }

            // An out value must be set on every path; callers read it only when the result is
            // true.
            birthdateField = null;
            return false;
        }

        /// <summary>
        /// Compares accent-stripped, lower-cased text, so "cumpleaños este mes" matches "cumpleanos
        /// este mes". The field is chosen as in BirthdayComparison. The comparison type checks
        /// whole-word mes or month first, so a prompt naming both a month and a week gets "month".
        /// </summary>
        private bool GeneralBirthdayComparison(string prompt, string tableSchema, out string dateField, out string dateComparisonType)
        {
            // Palabras clave para detectar cumpleaños en diferentes idiomas
            string[] birthdayPatterns = {
                // Español
                @"cumplan años esta semana",
                @"cumpleaños esta semana",
                @"cumple esta semana",
                @"cumplan años este mes",
                @"cumpleaños este mes",
                @"cumple este mes",
                @"cumpleaños semana",
                @"cumpleaños mes",
                @"cumplan semana",
                @"cumplan mes",
                @"cumpleaños en la semana",
                @"cumpleaños en el mes",
                @"cumpleaños en esta semana",
                @"cumpleaños en este mes",
                @"semana cumpleaños",
                @"mes cumpleaños",
                // Inglés
                @"week birthday",
                @"month birthday",
                // Portugués
                @"cumpram anos esta semana",
                @"aniversario esta semana",
                @"aniversario este mes",
                @"cumpram anos no mes",
                @"aniversario no mes",
                @"cumplir anos no dia",
                @"cumplir anos no mes",
                @"cumpram anos na semana",
            };

            // Patrones de nombres de campos relacionados con la fecha de nacimiento
            string[] birthdateFields = {
                @"datanasc",
                @"nascimento",
                @"nacimiento",
                @"dob",
                @"birth",
                "fecha",
                "date",
                "data_nasc",
                "data de nascimento",
                "fecha de nacimiento",
                "fecha nacimiento",
                "nacimiento",
            };

            // Both outs start as null, so every false return leaves them null.
            dateField = null;
            dateComparisonType = null;

            // Extraemos los nombres de los campos de la tabla
            List<string> fields = ExtractFieldNames(tableSchema);

            // Accents are removed before lower-casing, e.g. "Cumpleaños" becomes "cumpleanos";
            // each phrase is stripped the same way before the substring test.
            string lowerPrompt = RemoveAccents(prompt).ToLower();
            // Verificamos si el prompt contiene alguna de las expresiones de cumpleaños en varios idiomas
            if (birthdayPatterns.Any(pattern => lowerPrompt.Contains(RemoveAccents(pattern).ToLower())))
            {
                foreach (string fieldPattern in birthdateFields)
                {
                    // Buscamos un campo de fecha que coincida con algún patrón de fecha de nacimiento
                    string fieldMatch = fields.FirstOrDefault(field => Regex.IsMatch(RemoveAccents(field), RemoveAccents(fieldPattern), RegexOptions.IgnoreCase));

                    if (!string.IsNullOrEmpty(fieldMatch))
                    {
                        dateField = fieldMatch;

                        // Runs on the accent-stripped prompt, so Portuguese "mês" also matches as
                        // "mes".
                        if (Regex.IsMatch(RemoveAccents(prompt), @"\bmes\b|\bmonth\b", RegexOptions.IgnoreCase))
                        {
                            dateComparisonType = "month";
                        }
                        else if (Regex.IsMatch(RemoveAccents(prompt), @"\bsemana\b|\bweek\b", RegexOptions.IgnoreCase))
                        {
                            dateComparisonType = "week";
                        }
                        // Returns true once a field is found, even when dateComparisonType is
                        // still null.
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Turns each schema entry into a field name by removing a trailing known type name, e.g.
        /// "FechaNac DATETIME" becomes "FechaNac"; an entry whose type is not listed, such as
        /// "Salario DECIMAL", is kept whole.
        /// </summary>
        private List<string> ExtractFieldNames(string tableSchema)
        {
            // Tipos de campo conocidos que deseas eliminar
            string[] fieldTypes = { "INT", "NVARCHAR", "VARCHAR", "CHAR", "DATE", "DATETIME" };

            // Dividimos la cadena por comas, limpiamos espacios y eliminamos tipos de campo
            return tableSchema.Split(',')
                .Select(field => field.Trim()) // Limpiar espacios
                .Select(field =>
                {
                    // Eliminar el tipo de campo si coincide con alguno de los tipos conocidos
                    foreach (var fieldType in fieldTypes)
                    {
                        // The first type in array order whose name ends the entry is stripped, so
                        // the order of fieldTypes decides which suffix is removed.
                        if (field.EndsWith(fieldType, StringComparison.OrdinalIgnoreCase))
                        {
                            return field.Substring(0, field.Length - fieldType.Length).Trim();  // Eliminar el tipo y los espacios innecesarios
                        }
                    }
                    return field;
                })
                .ToList();
        }

        /// <summary>
        /// Decomposes the text (FormD), drops the combining marks and recomposes it, e.g. "Género"
        /// becomes "Genero", "mañana" becomes "manana" and "ção" becomes "cao".
        /// </summary>
        private string RemoveAccents(string input)
        {
            var normalizedString = input.Normalize(NormalizationForm.FormD);
            var stringBuilder = new StringBuilder();

            foreach (var c in normalizedString)
            {
                var unicodeCategory = CharUnicodeInfo.GetUnicodeCategory(c);
                if (unicodeCategory != UnicodeCategory.NonSpacingMark)
                {
                    stringBuilder.Append(c);
                }
            }

            return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Returns true when the accent-stripped prompt contains any relative-date phrase, ignoring
        /// case; this is a substring test, so "hoy" also matches inside longer words.
        /// </summary>
        private bool IsCurrentDateReference(string prompt)
        {
            string[] relativeTimePatterns = new string[]
            {
                @"fecha actual", @"hoy", @"día de hoy", 
                @"this day", @"today", @"mañana", @"tomorrow",
                @"este mes", @"mes actual", @"this month", @"current month",
                @"este año", @"año actual", @"this year", @"current year",
            };
            // The joined alternatives are accent-stripped too, so "día de hoy" and "mañana" match
            // prompts written with or without accents.
            return Regex.IsMatch(RemoveAccents(prompt), RemoveAccents(String.Join("|", relativeTimePatterns)), RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Replaces "[Sexo] = 'Mujer'" with "[Sexo] COLLATE Latin1_General_CI_AI IN ('F',
        /// 'Femenino', ...)" for each listed bracketed column and value. The closing quote in each
        /// pattern makes the value match exactly, apart from letter case, so "Mulher" and
        /// "Mulheres" never collide. Once replaced, no "=" remains, so later keys cannot match
        /// again.
        /// </summary>
        private string AdjustGenderComparison(string query)
        {
            string[] genderFields = new[]
            {
                "[Sexo]",
                "[Género]",
                "[Gender]",
                "[Gênero]",
                "[Sex]"
            };

            // Mapeo completo con variaciones "Mujeres", "Mulheres", y "Femininos"
            var valueMappings = new Dictionary<string, string>()
            {
                { "Mulher", "('F', 'Femenino', 'Feminino', 'Female', 'Fem', 'Femme', 'Mulher', 'Mujer', 'Muller', 'Mulheres')" },
                { "Masculino", "('M', 'Masculino', 'Male', 'Masc', 'Hombre', 'Homem', 'Masculine', 'Masculinos', 'Hombres')" },
                { "Femenino", "('F', 'Femenino', 'Feminino', 'Female', 'Fem', 'Femme', 'Mujer')" },
                { "Masculine", "('M', 'Masculino', 'Male', 'Masc', 'Hombre', 'Homem', 'Masculine')" },
                { "Mujer", "('F', 'Femenino', 'Feminino', 'Female', 'Fem', 'Femme', 'Mujer', 'Mulher', 'Muller')" },
                { "Hombre", "('M', 'Masculino', 'Male', 'Masc', 'Hombre', 'Homem', 'Hombres')" },
                { "Fem", "('F', 'Femenino', 'Feminino', 'Female', 'Fem', 'Femme')" },
                { "Masc", "('M', 'Masculino', 'Male', 'Masc', 'Hombre', 'Homem')" },
                { "Femmes", "('F', 'Femenino', 'Feminino', 'Female', 'Fem', 'Femme')" },
                { "Females", "('F', 'Femenino', 'Feminino', 'Female', 'Fem', 'Femme')" },
                { "Mulheres", "('F', 'Femenino', 'Feminino', 'Female', 'Fem', 'Femme', 'Mulher', 'Mulheres')" },
                { "Masculinos", "('M', 'Masculino', 'Male', 'Masc', 'Hombre', 'Homem', 'Masculine', 'Masculinos')" },
                { "Femininos", "('F', 'Femenino', 'Feminino', 'Female', 'Fem', 'Femme', 'Femininos')" },
                { "Hombres", "('M', 'Masculino', 'Male', 'Masc', 'Hombre', 'Homem', 'Hombres')" },
                { "Mulhers", "('F', 'Femenino', 'Feminino', 'Female', 'Fem', 'Femme', 'Mulher', 'Mulhers')" },
                { "Males", "('M', 'Masculino', 'Male', 'Masc', 'Hombre', 'Homem', 'Males')" }
            };

            // Regex.Escape is applied to each column name, so its brackets are matched literally,
            // e.g. "[Género]" only matches that exact bracketed name, ignoring case.
            foreach (var genderField in genderFields)
            {
                foreach (var mapping in valueMappings)
                {
                    // Patrón para detectar comparaciones con COLLATE
                    string patternWithCollate = Regex.Escape(genderField) + @"\s*COLLATE\s*Latin1_General_CI_AI\s*=\s*'" + mapping.Key + "'";
                    // The optional spaces around "=" cover compact forms such as [Sexo]='M'; the
                    // COLLATE form is tried first for each key.
                    string patternWithoutCollate = Regex.Escape(genderField) + @"\s*=\s*'" + mapping.Key + "'";

                    // Reemplazo para comparaciones con COLLATE
                    if (Regex.IsMatch(query, patternWithCollate, RegexOptions.IgnoreCase))
                    {
                        // Swaps the single-value COLLATE test for an IN list, keeping the
                        // accent-insensitive collation.
                        query = Regex.Replace(query, patternWithCollate, genderField + " COLLATE Latin1_General_CI_AI IN " + mapping.Value, RegexOptions.IgnoreCase);
                    }

                    // Reemplazo para comparaciones sin COLLATE
                    if (Regex.IsMatch(query, patternWithoutCollate, RegexOptions.IgnoreCase))
                    {
                        // Also adds the collation where the original comparison had none, so both
                        // forms end up the same.
                        query = Regex.Replace(query, patternWithoutCollate, genderField + " COLLATE Latin1_General_CI_AI IN " + mapping.Value, RegexOptions.IgnoreCase);
                    }
                }
            }


            // Comparisons on columns or values not listed are returned unchanged.
            return query;
        }
    }
}
