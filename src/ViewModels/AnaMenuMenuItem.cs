/*
 * Describes one menu entry: an int Id, text for title, image, count and color, and the page Type
 * it targets.
 */
using DorvoZo.Views;

namespace DorvoZo.ViewModels;

public class AnaMenuMenuItem
{
    public AnaMenuMenuItem()
    {
        // Every new item targets AnaMenuDetail until a caller sets TargetType to another Type.
        TargetType = typeof(AnaMenuDetail);
    }

    public int Id { get; set; }
    public string Title { get; set; }
    public Type TargetType { get; set; }

    public string Image { get; set; }

    public string Count { get; set; }

    public string Color { get; set; }
}
