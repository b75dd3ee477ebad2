/*
 * Supplies Spanish text for RadGridView's built-in strings. These cover filter functions and
 * operators, the custom filter dialog and filter menu, context-menu commands, conditional
 * formatting, the column chooser, the grouping and paging panels, and the expression builder. The
 * override maps each known id to a fixed string through one switch and keeps no state. It does not
 * fall back to the base class: any id without a case here comes back as an empty string, so a grid
 * element whose id is not listed shows no text.
 */
using System;

namespace Zaltelin.Translate
{
    /// <summary>
    /// The class has no access modifier, so it is internal and can only be created from code in the
    /// same assembly.
    /// </summary>
    class RadGridLocalizationProviderTranslate : Telerik.WinControls.UI.Localization.RadGridLocalizationProvider
    {
        /// <summary>
        /// The result depends only on id, so repeated calls with the same id always return the same
        /// string.
        /// </summary>
        public override string GetLocalizedString(string id)
        {
            // Matching is ordinal and case-sensitive. Some keys are English phrases with spaces
            // and punctuation rather than identifiers, such as "Filter by specific dates:", and
            // they must match character for character, trailing colon included.
            switch (id)
            {
                case "PleaseSelectValidCellValue": return "Por favor ingrese un valor válido para la celda";
                case "PleaseSetValidCellValue": return "Por favor establezca un valor válido para la celda";
                case "PleaseSetValidCellValues": return "Por favor establezca unos valores de celda válidos";
                case "PleaseSetValidExpression": return "Por favor estableza una expresión válida";
                // This case returns "Item" as is, the same word that ends its id.
                case "ConditionalFormattingItem": return "Item";
                case "InvalidParameters": return "Parámetros inválidos";
                // FilterFunctionsBetween and FilterFunctionsCustom have a plural "Functions" in
                // the id, unlike the other FilterFunction keys; each case only hits when the
                // requested id has exactly that spelling.
                case "FilterFunctionsBetween": return "Entre";
                case "FilterFunctionContains": return "Contiene";
                case "FilterFunctionDoesNotContain": return "No contiene";
                case "FilterFunctionEndsWith": return "Termina con";
                // FilterFunctionEqualTo returns a lower-case "igual" while FilterOperatorEqualTo
                // returns "Igual"; the two ids are independent and each changes alone.
                case "FilterFunctionEqualTo": return "igual";
                case "FilterFunctionGreaterThan": return "Mayor que";
                case "FilterFunctionGreaterThanOrEqualTo": return "Mayor o igual que";
                case "FilterFunctionIsEmpty": return "Está vacío";
                case "FilterFunctionIsNull": return "Es nulo";
                case "FilterFunctionLessThan": return "Menor que";
                case "FilterFunctionLessThanOrEqualTo": return "Menor o igual que";
                case "FilterFunctionNoFilter":return "Sin filtro";
                case "FilterFunctionNotBetween": return "No entre";
                case "FilterFunctionNotEqualTo": return "No es igual que";
                case "FilterFunctionNotIsEmpty": return "No está vacío";
                case "FilterFunctionNotIsNull": return "No es nulo";
                case "FilterFunctionStartsWith": return "Comienza con";
                case "FilterFunctionsCustom": return "Personalizado";
                // The FilterOperator keys return their words joined without spaces. For example,
                // "Mayorque" stands against "Mayor que" for FilterFunctionGreaterThan, so the
                // operator and function lists show differently spelled labels for the same
                // comparison.
                case "FilterOperatorBetween": return "Entre";
                case "FilterOperatorContains": return "Contiene";
                case "FilterOperatorDoesNotContain": return "Nocontiene";
                case "FilterOperatorEndsWith": return "Terminacon";
                case "FilterOperatorEqualTo": return "Igual";
                case "FilterOperatorGreaterThan": return "Mayorque";
                case "FilterOperatorGreaterThanOrEqualTo": return "Mayoroiguala";
                case "FilterOperatorIsEmpty": return "Estávacío";
                case "FilterOperatorIsNull": return "Esnulo";
                case "FilterOperatorLessThan": return "Menorque";
                case "FilterOperatorLessThanOrEqualTo": return "Menoroiguala";
                case "FilterOperatorNoFilter": return "Sinfiltro";
                case "FilterOperatorNotBetween": return "Noentre";
                case "FilterOperatorNotEqualTo": return "Noesiguala";
                case "FilterOperatorNotIsEmpty": return "Noestávacío";
                case "FilterOperatorNotIsNull": return "Noesnulo";
                case "FilterOperatorStartsWith": return "Comienzacon";
                // IsLike, NotIsLike, IsContainedIn and NotIsContainedIn exist here only as
                // operator keys; no FilterFunction cases match them, so such function ids would
                // get the empty default.
                case "FilterOperatorIsLike": return "Parecido";
                case "FilterOperatorNotIsLike": return "Noparecido";
                case "FilterOperatorIsContainedIn": return "Contieneen";
                case "FilterOperatorNotIsContainedIn": return "Nocontieneen";
                // FilterOperatorCustom, FilterFunctionsCustom and CustomFilterMenuItem all return
                // the same "Personalizado".
                case "FilterOperatorCustom": return "Personalizado";
                case "CustomFilterMenuItem": return "Personalizado";
                // The {0} format item is kept in the translation so a value formatted into the
                // caption still has a place. Removing it drops that value, and an unbalanced brace
                // would make composite formatting throw.
                case "CustomFilterDialogCaption":return "Visualización de filtro de diálogo [{0}]";
                case "CustomFilterDialogLabel":return "Mostrar filas donde:";
                // And and Or appear twice, as radio buttons of the custom filter dialog here and
                // as logical operators further down; each pair is translated separately.
                case "CustomFilterDialogRbAnd": return "Y";
                case "CustomFilterDialogRbOr": return "O";
                // Several OK button ids keep "OK" unchanged while their Cancel partners are
                // translated to "Cancelar".
                case "CustomFilterDialogBtnOk": return "OK";
                case "CustomFilterDialogBtnCancel": return "Cancelar";
                case "CustomFilterDialogCheckBoxNot": return "No";
                case "CustomFilterDialogTrue": return "Verdadero";
                case "CustomFilterDialogFalse": return "Falso";
                case "FilterMenuAvailableFilters": return "Filtros disponibles";
                case "FilterMenuSearchBoxText": return "Buscar...";
                case "FilterMenuClearFilters": return "Borrar filtro";
                case "FilterMenuButtonOK": return "OK";
                case "FilterMenuButtonCancel": return "Cancelar";
                case "FilterMenuSelectionAll": return "Todo";
                case "FilterMenuSelectionAllSearched": return "Todos los resultados de la búsqueda";
                // The null and not-null selection entries reuse the wording of
                // FilterFunctionIsNull and FilterFunctionNotIsNull, but they are separate ids.
                case "FilterMenuSelectionNull": return "Es nulo";
                case "FilterMenuSelectionNotNull": return "No es nulo";
                case "Filter by specific dates:": return "Filtrar por fechas específicas:";
                case "FilterFunctionToday": return "Hoy";
                case "FilterFunctionYesterday": return "Ayer";
                // The 7 is fixed text inside the string, not a value filled in from elsewhere.
                case "FilterFunctionDuringLast7days": return "Durante los últimos 7 días";
                case "FilterLogicalOperatorAnd": return "Y";
                case "FilterLogicalOperatorOr": return "O";
                // FilterCompositeNotOperator returns "NO" in capitals, while
                // CustomFilterDialogCheckBoxNot returns "No".
                case "FilterCompositeNotOperator": return "NO";
                // Context-menu command ids follow. Most end in MenuItem, but UngroupThisColumn
                // does not and still has to be matched exactly as written.
                case "DeleteRowMenuItem": return "Eliminar fila";
                case "SortAscendingMenuItem": return "Orden ascendente";
                case "SortDescendingMenuItem": return "Orden descendente";
                case "ClearSortingMenuItem": return "Borrar ordenamiento";
                case "ConditionalFormattingMenuItem": return "Formato condicional";
                case "GroupByThisColumnMenuItem": return "Agrupar por esta columna";
                case "UngroupThisColumn": return "Desagrupar esta columna";
                case "ColumnChooserMenuItem": return "Selector de columnas";
                case "HideMenuItem": return "Ocultar columna";
                case "HideGroupMenuItem": return "Ocultar grupo"; 
                // UnpinMenuItem and UnpinRowMenuItem are separate ids for columns and rows and get
                // separate strings.
                case "UnpinMenuItem": return "Quitar columna";
                case "UnpinRowMenuItem": return "Quitar Fila";
                case "PinMenuItem": return "Estado de anclado";
                case "PinAtLeftMenuItem": return "Anclar a la izquierda";
                case "PinAtRightMenuItem": return "Anclar a la derecha";
                case "PinAtBottomMenuItem": return "Anclar abajo";
                case "PinAtTopMenuItem": return "Anclar arriba";
                case "BestFitMenuItem": return "Mejor ajuste";
                case "PasteMenuItem": return "Pegar";
                case "EditMenuItem": return "Editar";
                case "ClearValueMenuItem": return "Borrar el valor";
                case "CopyMenuItem": return "Copiar";
                case "CutMenuItem": return "Cortar";
                case "AddNewRowString": return "Haga clic aquí para añadir una nueva fila";
                // SearchRowResultsOfLabel returns a capitalised "De", while
                // PagingPanelOfPagesLabel further down returns a lower-case "de".
                case "SearchRowResultsOfLabel": return "De";
                case "SearchRowMatchCase": return "Coincidir mayúsculas y minúsculas";
                case "ConditionalFormattingSortAlphabetically": return "Ordenar columnas alfabéticamente";
                case "ConditionalFormattingCaption": return "Administrar reglas de formato condicional";
                case "ConditionalFormattingLblColumn": return "Formato de celdas sólo con";
                case "ConditionalFormattingLblName": return "Nombre de la regla";
                case "ConditionalFormattingLblType": return "Valor de la celda";
                case "ConditionalFormattingLblValue1": return "Valor 1";
                case "ConditionalFormattingLblValue2": return "Valor 2";
                case "ConditionalFormattingGrpConditions": return "Reglas";
                case "ConditionalFormattingGrpProperties": return "Propiedades de la regla";
                case "ConditionalFormattingChkApplyToRow": return "Aplicar este formato a toda la fila";
                case "ConditionalFormattingChkApplyOnSelectedRows": return "Aplicar este formato para la fila seleccionada";
                case "ConditionalFormattingBtnAdd": return "Agregar nueva regla";
                case "ConditionalFormattingBtnRemove": return "Remover";
                case "ConditionalFormattingBtnOK": return "OK";
                case "ConditionalFormattingBtnCancel": return "Cancelar";
                case "ConditionalFormattingBtnApply": return "Aplicar";
                // From here to the two between rules, the keys are English condition phrases
                // themselves, so each case must repeat its phrase exactly, spacing included.
                case "Rule applies on:": return "Aplicar regla a";
                case "Condition": return "Condición";
                case "Expression": return "Expresion";
                case "[Choose one]": return "[Elegir una]";
                // The [Value1] and [Value2] tokens are kept word for word in each translation
                // rather than translated, so the Spanish text carries the same tokens as its id.
                case "equals to [Value1]": return "igual a [Value1]";
                case "is not equal to [Value1]": return "no es igual a [Value1]";
                case "starts with [Value1]": return "empieza con[Value1]";
                case "ends with [Value1]": return "termina con [Value1]";
                case "contains [Value1]": return "contiene [Value1]";
                case "does not contain [Value1]": return "no contiene [Value1]";
                case "is greater than [Value1]": return "es mayor que [Value1]";
                case "is greater than or equal [Value1]": return "es mayor o igual que [Value1]";
                case "is less than [Value1]": return "es menor que [Value1]";
                case "is less than or equal to [Value1]": return "es menor o igual que [Value1]";
                case "is between [Value1] and [Value2]": return "está entre [Value1] y [Value2]";
                // This id names [Value1] twice and its translation mirrors that; the case only
                // hits for that exact id.
                case "is not between [Value1] and [Value1]": return "no está entre [Value1] y [Value1]";
                case "ConditionalFormattingLblFormat": return "Formato";
                case "ConditionalFormattingBtnExpression": return "Editor de expresiones";
                case "ConditionalFormattingTextBoxExpression": return "Expresiones";
                // The property-grid names are returned in English, identical to the end of their
                // ids, while the matching Description ids below return Spanish sentences.
                case "ConditionalFormattingPropertyGridCaseSensitive": return "CaseSensitive";
                case "ConditionalFormattingPropertyGridCellBackColor": return "CellBackColor";
                case "ConditionalFormattingPropertyGridCellForeColor": return "CellForeColor";
                case "ConditionalFormattingPropertyGridEnabled": return "Enabled";
                case "ConditionalFormattingPropertyGridRowBackColor": return "RowBackColor";
                case "ConditionalFormattingPropertyGridRowForeColor": return "RowForeColor";
                case "ConditionalFormattingPropertyGridRowTextAlignment": return "RowTextAlignment";
                case "ConditionalFormattingPropertyGridTextAlignment": return "TextAlignment";
                case "ConditionalFormattingPropertyGridCaseSensitiveDescription": return "Determina si se realizará comparaciones entre mayúsculas y minúsculas cuando se evalúan los valores de cadena.";
                case "ConditionalFormattingPropertyGridCellBackColorDescription": return "Introduzca el color de fondo que se utilizará para la celda.";
                case "ConditionalFormattingPropertyGridCellForeColorDescription": return "Introduzca el foreground color que se utilizará para la celda.";
                case "ConditionalFormattingPropertyGridEnabledDescription": return "Determina si está habilitada la condición (puede ser evaluado y aplicado).";
                case "ConditionalFormattingPropertyGridRowBackColorDescription": return "Introduzca el foreground color que se utilizará para la fila.";
                case "ConditionalFormattingPropertyGridRowForeColorDescription": return "Introduzca el  foreground color  para ser utilizado por toda la fila.";
                case "ConditionalFormattingPropertyGridRowTextAlignmentDescription": return "Introduzca la alineación que se utilizará para los valores de celda, cuando ApplyToRow sea verdadero.";
                case "ConditionalFormattingPropertyGridTextAlignmentDescription": return "Introduzca la alineación que se utilizará para los valores de celda.";
                // Column chooser, grouping panel, paging and empty-grid texts follow, each a
                // separate id.
                case "ColumnChooserFormCaption": return "Selección de columna";
                case "ColumnChooserFormMessage": return "Arrastre un encabezado de columna de la grilla para borrarlo de la vista actual.";
                case "GroupingPanelDefaultMessage": return "Arrastre una columna aquí para agrupar por esta columna.";
                case "GroupingPanelHeader": return "Agrupar por:";
                case "PagingPanelPagesLabel": return "Página";
                case "PagingPanelOfPagesLabel": return "de";
                case "NoDataText": return "No hay datos para mostrar";
                // The caption and the message shown for an invalid composite filter are separate
                // ids.
                case "CompositeFilterFormErrorCaption": return "Error de filtro";
                case "CompositeFilterFormInvalidFilter": return "La composición de la descripción del filtro no es válida.";
                // Expression builder strings follow: window title, function category names,
                // section labels, operator tooltips and buttons.
                case "ExpressionMenuItem": return "Expresión";
                case "ExpressionFormTitle": return "Generador de expresiones";
                case "ExpressionFormFunctions": return "Funciones";
                case "ExpressionFormFunctionsText": return "Texto";
                case "ExpressionFormFunctionsAggregate": return "Agregar";
                case "ExpressionFormFunctionsDateTime": return "Fecha-Hora";
                case "ExpressionFormFunctionsLogical": return "Lógica";
                case "ExpressionFormFunctionsMath": return "Matemáticas";
                case "ExpressionFormFunctionsOther": return "Otro";
                case "ExpressionFormOperators": return "Operadores";
                case "ExpressionFormConstants": return "Constantes";
                case "ExpressionFormFields": return "Campos";
                case "ExpressionFormDescription": return "Descripción";
                case "ExpressionFormResultPreview": return "Resultado de vista previa";
                // Tooltip ids for the arithmetic and comparison operator buttons, each one
                // translated on its own.
                case "ExpressionFormTooltipPlus": return "Sumar";
                case "ExpressionFormTooltipMinus": return "Restar";
                case "ExpressionFormTooltipMultiply": return "Multiplicar";
                case "ExpressionFormTooltipDivide": return "Dividir";
                case "ExpressionFormTooltipModulo": return "Módulo";
                case "ExpressionFormTooltipEqual": return "Es igual que";
                case "ExpressionFormTooltipNotEqual": return "No es igual que";
                case "ExpressionFormTooltipLess": return "Menor que";
                case "ExpressionFormTooltipLessOrEqual": return "Menor o igual que";
                case "ExpressionFormTooltipGreaterOrEqual": return "Mayor o igual que";
                case "ExpressionFormTooltipGreater": return "Mayor que";
                // The quotes in these three strings are escaped, so the displayed text has literal
                // quotation marks around Y, O and NO.
                case "ExpressionFormTooltipAnd": return "Lógica \"Y\"";
                case "ExpressionFormTooltipOr": return "Lógica \"O\"";
                case "ExpressionFormTooltipNot": return "Lógica \"NO\"";
                // The And, Or and Not button ids return String.Empty, the same as the default
                // branch, so those buttons get no text from this provider.
                case "ExpressionFormAndButton": return String.Empty;
                case "ExpressionFormOrButton": return String.Empty;
                case "ExpressionFormNotButton": return String.Empty;
                case "ExpressionFormOKButton": return "OK";
                case "ExpressionFormCancelButton": return "Cancelar";

                // Every id not listed, and a null id, returns string.Empty instead of calling
                // base.GetLocalizedString, so a grid string with no case here shows blank rather
                // than in the base provider's wording.
                default: return string.Empty;
            }
        }
    }
}
