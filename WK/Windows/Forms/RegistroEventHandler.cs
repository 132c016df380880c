namespace WK.Windows.Forms
{
    public delegate void RegistroEventHandler(object sender, RegistroEventArgs e);
}
