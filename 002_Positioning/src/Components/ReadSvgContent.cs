namespace Positioning.Components
{
    using Microsoft.AspNetCore.Components;

    public class ReadSvgContent : ComponentBase
    {
        [Parameter]
        public string SVGPath { get; set; }
    }
}
