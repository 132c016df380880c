namespace WK.Windows.Forms
{
    public delegate void CommandUpdateEventHandler(object sender, CommandUpdateEventArgs e);
}
