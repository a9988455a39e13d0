/*
 * Adds a string parameter, SVGPath, that a parent component can set on ReadSvgContent.
 */
namespace Positioning.Components
{
    using Microsoft.AspNetCore.Components;

    public partial class ReadSvgContent : ComponentBase
    {
        [Parameter]
        public string SVGPath { get; set; }
    }
}
