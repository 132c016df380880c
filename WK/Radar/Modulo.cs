namespace WK.Radar
{
    /// <summary>The suite's modules: the one a program runs as, and the one a permission or a function belongs to.</summary>
    public enum Modulo
    {
        Nenhum,
        Economico,
        Empresa,
        DFP,
        DFEscala,
        WinMix,
        RadarPonto,
        RadarFolha,
        Geral,
        Winthor_PainelNutricao,
        Winthor_FarmaciaPopular,
        FolhaPagamento,
        Ponto,
        DF,
        EmpresarialRH,
        GCF_GrupoEmpresa,
        Incidencias,
        Atestados,
        REP,
        BancoHoras,
        Horario,
        FuncionarioHorario,
        RadarPontoBH,
        FPAmbiente,
        eSocial,
        CAT,
        Seguranca,
        Desenvolvimento,
        ModuleReaSal,
        DistribuicaoLucros,
        ASO,
    }
}
