/*
 * Handles picture box events. Hovering adds a single border and leaving removes it; add loads a
 * user-picked image file, delete clears the image, and zoom shows it in a new maximized window.
 * Every handler finds its PictureBox through Picture, so it can be wired to the box itself or to a
 * button that shares its parent. ImageFile is virtual, so a subclass can supply the path.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using ZnCommon.MyClass;
using ZnCommon.MyControl;
using ZnDatabaseConnection;

namespace DaldeLin.Frm病历管理;

public class ZnDzblClass
{
    private readonly RunSqlCommon _runsqlcommon;

    public void Pic_MouseEnter(object sender, EventArgs e)
    {
        Picture(sender).BorderStyle = BorderStyle.FixedSingle;
    }

    public void pic_MouseLeave(object sender, EventArgs e)
    {
        Picture(sender).BorderStyle = BorderStyle.None;
    }

    public void ButRpicAdd_Click(object sender, EventArgs e)
    {
        var file = ImageFile();
        // A cancelled dialog yields null and leaves the current image in place.
        if (file != null) Picture(sender).Image = Image.FromFile(file);
    }

    public void PicDelect_Click(object sender, EventArgs e)
    {
        Picture(sender).Image = null;
    }

    public void ButRpicZoom_Click(object sender, EventArgs e)
    {
        var zoom = new Form { WindowState = FormWindowState.Maximized };
        zoom.Controls.Add(new PictureBox
        {
            Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Image = Picture(sender).Image
        });
        zoom.Show();
    }

    /// <summary>
    /// The image file the user picks, or null.
    /// </summary>
    protected virtual string ImageFile()
    {
        using (var dialog = new OpenFileDialog { Filter = "图片|*.bmp;*.jpg;*.jpeg;*.png;*.gif" })
            return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
    }

    // The picture itself, or for one of its buttons the picture beside it.
    private static PictureBox Picture(object sender) =>
        sender as PictureBox ?? ((Control)sender).Parent.Controls.OfType<PictureBox>().First();
}
