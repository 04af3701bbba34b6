using System;
using System.Drawing.Imaging;
using ZnCommon.MyClass;
using ZnCommon.MyControl;
using ZnDatabaseConnection;

namespace DaldeLin.Frm病历管理;

/// <summary>
/// Public handlers with the standard EventHandler signature, so other forms can attach them
/// straight to their controls' events.
/// </summary>
public class ZnDzblClass
{
    private readonly RunSqlCommon _runsqlcommon;

    public void Pic_MouseEnter(object sender, EventArgs e)
    {
    }

    public void pic_MouseLeave(object sender, EventArgs e)
    {
    }

    public void ButRpicAdd_Click(object sender, EventArgs e)
    {
    }

    public void PicDelect_Click(object sender, EventArgs e)
    {
    }

    public void ButRpicZoom_Click(object sender, EventArgs e)
    {
    }
}
