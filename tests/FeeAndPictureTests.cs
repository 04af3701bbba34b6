/*
 * Drives the fee-settings screen Frm费用设置 and ZnDzblClass's picture handlers the way a user would.
 * Save clicks the form's 保存 toolbar item through MessageBoxes.Answer, so any modal box it raises
 * is closed by a timer and its text returned. The fee tests check the drop-down item lists, that
 * an edit committed in a combo cell is stored, and the refusals without permission or without
 * edits. The picture test wires the handlers to a bare form and checks the hover border, loading,
 * the zoom window and removal.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DaldeLin;
using DaldeLin.Frm病历管理;
using Xunit;
using ZnCommon.Interface;
using ZnCommon.MyControl;
using znproc.MyClass;

public class FeeAndPictureTests
{
    // Clicks 保存 and answers the message box it shows, if any: the box's text, or null.
    private static string Save(Form form) =>
        MessageBoxes.Message(MessageBoxes.Answer(() =>
            form.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "保存").PerformClick()));

    // Picks a value in a drop-down cell, as a user does, and saves without leaving the row.
    [Fact]
    public void FeeCategoriesAreDropDownsAndAnEditIsSaved()
    {
        // Declared outside the using so it can be compared after the form is disposed.
        string value;
        using (Form form = Program.Start("Frm费用设置", null))
        {
            form.Show();
            Application.DoEvents();
            var grid = form.Controls.OfType<MyDataGridView>().Single();
            // The combo columns must list exactly the items of Variable.Str费用项目 and Str费用统计, in
            // the same order.
            Assert.Equal(Variable.Str费用项目, ((DataGridViewComboBoxColumn)grid.Columns["费用项目"]).Items.Cast<string>());
            Assert.Equal(Variable.Str费用统计, ((DataGridViewComboBoxColumn)grid.Columns["手麻统计类别"]).Items.Cast<string>());
            Assert.Equal("编码,费用项目,统计类别,手麻统计类别", grid.ColName);
            // Grid row 1 is compared at the end with row 1 of the table read back from the
            // database.
            grid.CurrentCell = grid.Rows[1].Cells["统计类别"];
            grid.BeginEdit(true);
            var combo = (ComboBox)grid.EditingControl;
            // Picking any value other than the current text gives the save a real change to store.
            value = Variable.Str费用统计.First(v => v != combo.Text);
            combo.SelectedItem = value;
            // SelectionChangeCommitted fires only on user input, not when SelectedItem is set in
            // code, so the protected raiser is called by reflection.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(combo, new object[] { EventArgs.Empty });
            // Null means no message box appeared during the save.
            Assert.Null(Save(form));
        }
        // new MyCommon() reads the table from the database again, so this checks what was stored
        // and not what the grid shows.
        Assert.Equal(value, new MyCommon().GetTableSchema("TB_D_费用项目").Rows[1]["统计类别"]);
    }

    [Fact]
    public void SavingWithoutPermissionOrWithoutEditsIsRefused()
    {
        using (Form form = Program.Start("Frm费用设置", null))
        {
            // The flag is cleared after Start but before Show. The ReadOnly grid shows the screen
            // reads it after Start returns.
            Variable.BoQx[114] = false;
            form.Show();
            Application.DoEvents();
            Assert.True(form.Controls.OfType<MyDataGridView>().Single().ReadOnly);
            Assert.Equal("你没有该权限", Save(form));
            Variable.BoQx[114] = true;
            // With permission back, an unedited grid is answered with 保存错误.
            Assert.Equal("保存错误", Save(form));
        }
    }

    /// <summary>
    /// Exposes the protected OnMouseEnter and OnMouseLeave so hover events can be raised without a
    /// mouse.
    /// </summary>
    private class Picture : PictureBox
    {
        public void Hover(bool on)
        {
            if (on) OnMouseEnter(EventArgs.Empty);
            else OnMouseLeave(EventArgs.Empty);
        }
    }

    // The file the user would pick in the open-file dialog.
    private class Dzbl : ZnDzblClass
    {
        public string File;
        protected override string ImageFile() => File;
    }

    [Fact]
    public void PictureHandlersHighlightAddZoomAndDelete()
    {
        var dzbl = new Dzbl { File = Path.GetTempFileName() };
        // A 40×30 PNG is written over the empty temp file, giving the add handler an image of
        // known size.
        using (var bitmap = new Bitmap(40, 30)) bitmap.Save(dzbl.File, ImageFormat.Png);
        var picture = new Picture();
        Button add = new Button(), zoom = new Button(), delete = new Button();
        picture.MouseEnter += dzbl.Pic_MouseEnter;
        picture.MouseLeave += dzbl.pic_MouseLeave;
        add.Click += dzbl.ButRpicAdd_Click;
        zoom.Click += dzbl.ButRpicZoom_Click;
        delete.Click += dzbl.PicDelect_Click;
        using (var form = new Form())
        {
            form.Controls.AddRange(new Control[] { picture, add, zoom, delete });
            form.Show();
            picture.Hover(true);
            Assert.Equal(BorderStyle.FixedSingle, picture.BorderStyle);
            picture.Hover(false);
            Assert.Equal(BorderStyle.None, picture.BorderStyle);
            add.PerformClick();
            Assert.Equal(new Size(40, 30), picture.Image.Size);
            zoom.PerformClick();
            Application.DoEvents();
            // The zoom window is taken as the last opened form. Its picture must share the same
            // Image object and be larger in both width and height.
            var enlarged = Application.OpenForms.Cast<Form>().Last().Controls.OfType<PictureBox>().Single();
            Assert.Same(picture.Image, enlarged.Image);
            Assert.True(enlarged.Width > picture.Width && enlarged.Height > picture.Height);
            enlarged.FindForm().Close();
            delete.PerformClick();
            Assert.Null(picture.Image);
        }
        File.Delete(dzbl.File);
    }
}
