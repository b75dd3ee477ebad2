/*
 * A dialog that adds either a size or a colour to one product's variants. The caller sets
 * TalleColor ("T" means size; any other value means colour) and Pk, the product id, before showing
 * it. On load, the dropdown is filled with the items this product does not use yet, plus a first
 * "new" entry whose value is -1. Choosing that entry enables the text box. Accept asks for
 * confirmation, runs VaLidarDatos, creates the new size or colour through a stored procedure when
 * needed, and then writes one variant for each colour or size the product already has. The static
 * rdn helper is shared by every instance of the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Reglas;
using Zaltelin.Models;

namespace Zaltelin.Formularios
{
    public partial class frmTalleColor : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Static, so one SQL helper serves all instances. The two-argument GenericQuery call
        /// returns a table directly, while the call with parameters returns a result whose
        /// Tables[0] is read.
        /// </summary>
        private static SQL rdn = new SQL();
        /// <summary>
        /// Holds "T" for size mode. Any other value, null included, puts Load, CargarDisponibles
        /// and Accept in colour mode.
        /// </summary>
        private String _talleColor;
        /// <summary>
        /// Product id that is concatenated into the SQL text of the queries. If the caller never
        /// sets it, its default of 0 is used as the product id.
        /// </summary>
        private int _pk;
        /// <summary>
        /// Set to -1 here and never changed in this class, so a caller reading it after the
        /// dialog closes always gets -1.
        /// </summary>
        public int NuevoTalleColor = -1;
        public string TalleColor
        {
            get { return _talleColor; }
            set { _talleColor = value; }
        }
        public int Pk
        {
            get { return _pk; }
            set { _pk = value; }
        }

        public frmTalleColor()
        {
        InitializeComponent();
        }

        /// <summary>
        /// Both branches load the list with the same mode value and differ only in captions.
        /// Changing TalleColor after Load does not refresh the form.
        /// </summary>
        private void frmTalleColor_Load(object sender, EventArgs e)
        {
           
            if (TalleColor == "T")
            {
                this.Text = "Agregar talle";
                lblDisponibles.Text = "Talles disponibles";
                lblCrear.Text = "Crear nuevo talle";
                CargarDisponibles(TalleColor);
            }
            else
            {
                this.Text = "Agregar color";
                lblDisponibles.Text = "Colores disponibles";
                lblCrear.Text = "Crear nuevo color";
                CargarDisponibles(TalleColor);
            }
        }

        private void bntCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rebuilds the dropdown from scratch. The TalleColor parameter shadows the property, so
        /// inside this method the name refers to the argument.
        /// </summary>
        private void CargarDisponibles(string TalleColor)
        {
            cboDisponibles.Items.Clear();
            DataTable dt = new DataTable();
            if (TalleColor == "T")
            {
                // NOT IN drops every size already used by any variant of product Pk. For example,
                // if the product has variants in sizes 2 and 5, both are left out of the list.
                dt = rdn.GenericQuery(Configuration.strConn, "SELECT IdTalle, Talle FROM Talles WHERE IdTalle NOT IN (SELECT IdTalle FROM ProductosVariantes WHERE IdProducto = " + Pk + ")");
            }
            else
            {
                dt = rdn.GenericQuery(Configuration.strConn, "SELECT IdColor, Color FROM Colores WHERE IdColor NOT IN (SELECT IdColor FROM ProductosVariantes WHERE IdProducto = " + Pk + ")");
            }

            // The -1 entry is always added first. Both the selection handler and Accept read -1 as
            // "create a new one".
            Telerik.WinControls.UI.RadListDataItem item = new Telerik.WinControls.UI.RadListDataItem();
            item.Value = -1;
            item.Text = (TalleColor == "T" ? "Nuevo Talle" : "Nuevo Color");
            cboDisponibles.Items.Add(item);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                item = new Telerik.WinControls.UI.RadListDataItem();
                // Column 0 must parse as an int id, or int.Parse throws. Column 1 is the text that
                // is shown.
                item.Value = int.Parse(dt.Rows[i][0].ToString());
                item.Text = dt.Rows[i][1].ToString();
                cboDisponibles.Items.Add(item);
            }
            // Starts with nothing selected, so the user has to choose an entry. The text box stays
            // disabled until the -1 entry is picked.
            cboDisponibles.SelectedIndex = -1;            
            txtNuevoTalleColor.Enabled = false;
        }

        /// <summary>
        /// Checks the index first so SelectedValue is only read when an item is selected. The text
        /// box is enabled only for the -1 entry and disabled for any real id or for no selection.
        /// </summary>
        private void cboDisponibles_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (cboDisponibles.SelectedIndex != -1)
            {
                if (int.Parse(cboDisponibles.SelectedValue.ToString()) == -1)
                {
                    txtNuevoTalleColor.Enabled = true;
                    txtNuevoTalleColor.Focus();
                }
                else
                {
                    txtNuevoTalleColor.Enabled = false;
                }
            }
            else
            {
                txtNuevoTalleColor.Enabled = false;
            }
        }

        /// <summary>
        /// The confirmation defaults to Cancel (Button2), so pressing Enter does nothing. Nothing
        /// is written unless the user clicks OK and validation passes.
        /// </summary>
        private void bntAceptar_Click(object sender, EventArgs e)
        {
            string textoMensaje = TalleColor == "T" ? "talle" : "color";
            if (Telerik.WinControls.RadMessageBox.Show(this, "¿Confirma agregar un nuevo " + textoMensaje + " al producto?", "Atención", MessageBoxButtons.OKCancel, Telerik.WinControls.RadMessageIcon.Question, MessageBoxDefaultButton.Button2, RightToLeft.No) == DialogResult.OK)
            {             
                // With no selection this gives -1. VaLidarDatos still rejects that case because it
                // checks SelectedItem itself, so it never reaches the creation branch.
                int itemSeleccioando = cboDisponibles.SelectedItem != null ? int.Parse(cboDisponibles.SelectedItem.Value.ToString()) : -1;
                if (VaLidarDatos(textoMensaje, itemSeleccioando))
                {
                    if (TalleColor == "T")
                    {
                        if (itemSeleccioando == -1)
                        {
                            System.Data.SqlClient.SqlParameter[] myParams = new System.Data.SqlClient.SqlParameter[1];
                            myParams[0] = new System.Data.SqlClient.SqlParameter("@Talle", SqlDbType.VarChar);
                            myParams[0].Value = txtNuevoTalleColor.Text.Trim();

                            //agregar el nuevo talle en tabla Talles
                            itemSeleccioando = int.Parse(rdn.GenericQuery(Configuration.strConn, "spAddTalle", myParams).Tables[0].Rows[0][0].ToString());

                            // The first cell of spAddTalle's first row is parsed as the new size
                            // id. A value of -1 is treated as a duplicate description and stops
                            // the method before any variant is written.
                            if (itemSeleccioando == -1)
                            {
                                MessageBox.Show("Ya existe un talle con esa descripción, no se pueden agregar valores duplicados.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            
                        }

                        // One variant is created for each distinct colour the product already has.
                        // Example: with colours 3 and 7 and new size 12, it inserts (3,12) and
                        // (7,12). A product with no variants yet has no colour to pair the size
                        // with, so the user is told and nothing is added.
                        DataTable dtColores = rdn.GenericQuery(Configuration.strConn, "SELECT IdColor FROM ProductosVariantes WHERE IdProducto = " + Pk + " GROUP BY IdColor");
                        // If a new size was created just above and the product has no colours, the
                        // size stays in the Talles table even though no variant is added.
                        if (dtColores.Rows.Count == 0)
                        {
                            Telerik.WinControls.RadMessageBox.Show("El producto no tiene colores, no se agrego el talle.", Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                            return;
                        }
                        // Calls spSalvarProductoVariante once for each distinct colour, each time
                        // with the same product and size id.
                        for (int i = 0; i < dtColores.Rows.Count; i++)
                        {
                            System.Data.SqlClient.SqlParameter[] myParams = new System.Data.SqlClient.SqlParameter[3];
                            myParams[0] = new System.Data.SqlClient.SqlParameter("@IdProducto", SqlDbType.Int);
                            myParams[0].Value = Pk;
                            myParams[1] = new System.Data.SqlClient.SqlParameter("@IdColor", SqlDbType.Int);
                            myParams[1].Value = int.Parse(dtColores.Rows[i][0].ToString());
                            myParams[2] = new System.Data.SqlClient.SqlParameter("@IdTalle", SqlDbType.Int);
                            myParams[2].Value = itemSeleccioando;
                            DataTable dtSalvado = rdn.GenericQuery(Configuration.strConn, "spSalvarProductoVariante", myParams).Tables[0];
                            
                        }

                        MessageBox.Show("Se agrego el nuevo talle.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Closes only after every variant call has returned. An exception from any
                        // call leaves the loop partway through, with the earlier variants already
                        // saved.
                        this.Close();

                    }
                    else
                    {
                        if (itemSeleccioando == -1)
                        {
                            System.Data.SqlClient.SqlParameter[] myParams = new System.Data.SqlClient.SqlParameter[1];
                            myParams[0] = new System.Data.SqlClient.SqlParameter("@Color", SqlDbType.VarChar);
                            myParams[0].Value = txtNuevoTalleColor.Text.Trim();

                            //agregar el nuevo Color en tabla Colores
                            itemSeleccioando = int.Parse(rdn.GenericQuery(Configuration.strConn, "spAddColor", myParams).Tables[0].Rows[0][0].ToString());
                            // Same -1 convention as spAddTalle: the first cell is the new colour
                            // id, and -1 means the description already exists.
                            if (itemSeleccioando == -1)
                            {
                                MessageBox.Show("Ya existe un color con esa descripción, no se pueden agregar valores duplicados.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }

                        //agregar el nuevo color en tabla ProductosVariantes
                        DataTable dtTalles = rdn.GenericQuery(Configuration.strConn, "SELECT IdTalle FROM ProductosVariantes WHERE IdProducto = " + Pk + " GROUP BY IdTalle");
                        // Mirrors the size branch with the roles swapped. For example, with
                        // existing sizes 1 and 4 and new colour 9, it saves (colour 9, size 1) and
                        // (colour 9, size 4).
                        if (dtTalles.Rows.Count == 0)
                        {
                            Telerik.WinControls.RadMessageBox.Show("El producto no tiene talles, no se agrego el color.", Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                            return;
                        }
                        // One spSalvarProductoVariante call for each distinct size, with the
                        // colour id fixed to the selected or newly created colour.
                        for (int i = 0; i < dtTalles.Rows.Count; i++)
                        {
                            System.Data.SqlClient.SqlParameter[] myParams = new System.Data.SqlClient.SqlParameter[3];
                            myParams[0] = new System.Data.SqlClient.SqlParameter("@IdProducto", SqlDbType.Int);
                            myParams[0].Value = Pk;
                            myParams[1] = new System.Data.SqlClient.SqlParameter("@IdColor", SqlDbType.Int);
                            myParams[1].Value = itemSeleccioando;
                            myParams[2] = new System.Data.SqlClient.SqlParameter("@IdTalle", SqlDbType.Int);
                            myParams[2].Value = int.Parse(dtTalles.Rows[i][0].ToString());
                            DataTable dtSalvado = rdn.GenericQuery(Configuration.strConn, "spSalvarProductoVariante", myParams).Tables[0];
                        }
                        
                        MessageBox.Show("Se agrego el nuevo color.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();

                    }
                }
            }
        }

        /// <summary>
        /// Returns false when nothing is selected, when "create new" has a blank description, or
        /// when the trimmed description already exists, each with its message.
        /// </summary>
        private bool VaLidarDatos(string textoMensaje, int itemSeleccionado)
        {
            // Starts true, and each check can only set it to false. Because the checks are nested,
            // at most one message is shown per call.
            bool datosValidos = true;
            if (cboDisponibles.SelectedItem == null)
            {
                Telerik.WinControls.RadMessageBox.Show("Seleccione un " + textoMensaje + " de la lista o cree uno nuevo para continuar.", Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                datosValidos = false;
            }
            else
            {
                // Here SelectedItem is not null, so -1 can only mean the "new" entry was chosen
                // and a description is needed.
                if (itemSeleccionado == -1)
                {
                    //valido que se haya ingresado el nuevo Talle/Color
                    string descrip = txtNuevoTalleColor.Text.Trim();
                    if (descrip=="")
                    {
                        Telerik.WinControls.RadMessageBox.Show("Ingrese la descripción del nuevo " + textoMensaje + " para continuar.", Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                        datosValidos = false;
                    }
                    else
                    {
                        // Doubles each single quote so the text can sit inside the SQL literal.
                        // For example, XL' becomes XL''.
                        string descripSql = descrip.Replace("'", "''");
                        if (TalleColor == "T")
                        {
                            // The check uses the trimmed text, the same text that spAddTalle later
                            // receives.
                            int cantidadTalles = int.Parse(rdn.GenericQuery(Configuration.strConn, "SELECT COUNT(*) FROM Talles WHERE Talle = '" + descripSql + "'").Rows[0][0].ToString());
                            if (cantidadTalles > 0)
                            {
                                Telerik.WinControls.RadMessageBox.Show("Ya existe un talle con esa descripción, no se pueden agregar valores duplicados.", Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                                datosValidos = false;
                            }
                        }
                        else
                        {
                            // Same count check as for sizes, run against the Colores table. A
                            // count above zero blocks the insert before spAddColor is ever called.
                            int cantidadColores = int.Parse(rdn.GenericQuery(Configuration.strConn, "SELECT COUNT(*) FROM Colores WHERE Color = '" + descripSql + "'").Rows[0][0].ToString());
                            if (cantidadColores > 0)
                            {
                                Telerik.WinControls.RadMessageBox.Show("Ya existe un color con esa descripción, no se pueden agregar valores duplicados.", Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                                datosValidos = false;
                            }
                        }
                    }
                }
            }
            // A true result sends Accept on to create the item and the variants. A false result
            // ends Accept with nothing written.
            return datosValidos;
        }
    }
}
