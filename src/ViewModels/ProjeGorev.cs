namespace DorvoZo.ViewModels;

/// <summary>
/// Task of a project.
/// </summary>
public class ProjeGorev
{
    public string isyuzde2 { get; set; }
    public string aciklama { get; set; }
    public string aciklama2 { get; set; }
    public string tahbastar { get; set; }
    public string tahbittar { get; set; }
    public string durumkod { get; set; }
    public string ilgili { get; set; }
    /// <summary>Completion as a fraction from 0 to 1, for the progress bar.</summary>
    public double isyuzde { get; set; }
}
