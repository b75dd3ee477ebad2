/*
 * Supplies Spanish text for a fixed set of RadRichTextBox resource ids: the insert-hyperlink
 * dialog, the shared Ok and Cancel buttons, the formatting context-menu entries, and the table
 * dialog and table context-menu commands. The single override keeps no state. It maps each known
 * id to its Spanish string through a switch and hands every other id to the base
 * RichTextBoxLocalizationProvider, so untranslated ids keep whatever text the base provider gives.
 */
#region


using Telerik.WinForms.RichTextEditor;

#endregion

namespace Zaltelin.Providers
{
    /// <summary>
    /// Provides localization for <see cref="RadRichTextBox"/>.
    /// </summary>
    public class SpanishRichTextBoxLocalizationProvider : RichTextBoxLocalizationProvider
    {
        /// <summary>
        /// Provides localization strings for <see cref="RadRichTextBox"/>.
        /// </summary>
        /// <param name="id">The unique id of a localization string.</param>
        /// <returns>The localized string for the provided id.</returns>
        public override string GetLocalizedString(string id)
        {
            // The switch compares ids with ordinal, case-sensitive equality, so a key must match
            // exactly; for example "ok" would not hit the "Ok" case and would fall through to the
            // base provider.
            switch (id)
            {
                case "Documents_InsertHyperlinkDialog_Header": return "Insertar hipervínculo";
                case "Documents_InsertHyperlinkDialog_TextToDisplay": return "Texto a mostrar:";
                case "Documents_InsertHyperlinkDialog_Address": return "Dirección:";
                case "Documents_InsertHyperlinkDialog_TargetFrame": return "Ventana destino";
                case "Documents_InsertHyperlinkDialog_LinkTo": return "Enlazar a:";
                case "Documents_InsertHyperlinkDialog_ExistingFrameOrWebpage": return "Archivo o página web existente";
                case "Documents_InsertHyperlinkDialog_PlaceInDocument": return "Lugar en el documento";
                case "Documents_InsertHyperlinkDialog_SelectBookmark": return "Seleccionar marcador";
                // The "_blank" and "_self" suffixes are the HTML target-frame values themselves,
                // kept inside the Spanish labels so the user still sees which target each choice
                // sets.
                case "Documents_InsertHyperlinkDialog_NewWindow": return "Nueva ventana (_blank)";
                case "Documents_InsertHyperlinkDialog_SameFrame": return "Misma ventana (_self)";
                // Ok and Cancel are short shared ids, not dialog-specific ones, so these two
                // translations apply wherever the editor asks for those ids.
                case "Ok": return "Aceptar";
                case "Cancel": return "Cancelar";

                case "ContextMenu_ApplyFormatting": return "Aplicar formato";
                case "ContextMenu_ClearFormatting": return "Quitar formato";

                case "Documents_InsertTableDialog_Header": return "Insertar tabla";
                case "Documents_InsertTableDialog_NumberOfRows": return "Cantidad de filas:";
                case "Documents_InsertTableDialog_NumberOfColumns": return "Cantidad de columnas:";
                // InsertTable and the table dialog header are separate ids that happen to return
                // the same text; changing one leaves the other as it is.
                case "InsertTable": return "Insertar tabla";
                case "ContextMenu_InsertRowAbove": return "Insertar fila arriba";
                case "ContextMenu_InsertRowBelow": return "Insertar fila abajo";
                case "ContextMenu_InsertColumnLeft": return "Insertar columna a la izquierda";
                case "ContextMenu_InsertColumnRight": return "Insertar columna a la derecha";
                case "ContextMenu_DeleteRow": return "Eliminar fila";
                case "ContextMenu_DeleteColumn": return "Eliminar columna";
                case "ContextMenu_DeleteTable": return "Eliminar tabla";
                case "ContextMenu_MergeCells": return "Combinar celdas";
                case "ContextMenu_SplitCellHorizontally": return "Dividir celda horizontalmente";
                case "ContextMenu_SplitCellVertically": return "Dividir celda verticalmente";

                default:
                    // Any id not listed above, including null, goes to the base class unchanged,
                    // so adding a translation only needs a new case above this default.
                    return base.GetLocalizedString(id);
            }

        }
    }
}
