namespace WK.Radar
{
    /// <summary>The sessions that programs without a window open on companies.</summary>
    public static class RadarInterop
    {
        public static void FinalizaSessao(AbreEmpresaResult empresa)
        {
            if (empresa != null)
                empresa.SessaoAberta = false;
        }
    }
}
