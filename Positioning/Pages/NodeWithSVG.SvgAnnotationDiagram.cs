using Syncfusion.Blazor.Diagram;
using Microsoft.AspNetCore.Components;
using Syncfusion.Blazor.Popups;
using System.IO;
using static Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers;
namespace Positioning.Pages
{
    public partial class NodeWithSVG : ComponentBase
    {
        private void BuildSvgAnnotationDiagram(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // Sequence numbers 0–24 are fixed per source position; Blazor matches frames by them
            // when diffing, so they must not be computed or reused.
            __builder.OpenComponent<global::Syncfusion.Blazor.Popups.SfDialog>(0);
            __builder.AddComponentParameter(1, "Width", "250px");
            __builder.AddComponentParameter(2, "ShowCloseIcon", TypeCheck<bool>(true));
            __builder.AddComponentParameter(3, "IsModal", TypeCheck<bool>(true));
            __builder.AddComponentParameter(4, "Visible", TypeCheck<bool>(IsVisible));
            // Two-way binding: the dialog's VisibleChanged writes its new state back into
            // IsVisible.
            __builder.AddComponentParameter(5, "VisibleChanged", TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<bool>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => IsVisible = __value, IsVisible))));
            __builder.AddAttribute(6, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<global::Syncfusion.Blazor.Popups.DialogTemplates>(7);
                __builder2.AddAttribute(8, "Header", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.AddContent(9, " Dialog ");
                }
                ));
                __builder2.AddAttribute(10, "Content", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.AddContent(11, " This is a dialog with header ");
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
            __builder.AddMarkupContent(12, "\r\n");

            __builder.AddMarkupContent(13, "<div style=\"padding-top:70px;\"><h4>SVG Annotation in Node is WORKING 100%</h4></div>\r\n");
            __builder.OpenComponent<global::Syncfusion.Blazor.Diagram.SfDiagramComponent>(14);
            __builder.AddComponentParameter(15, "Width", "1000px");
            __builder.AddComponentParameter(16, "Height", "1000px");
            __builder.AddComponentParameter(17, "Nodes", TypeCheck<global::Syncfusion.Blazor.Diagram.DiagramObjectCollection<global::Syncfusion.Blazor.Diagram.Node>>(nodes));
            __builder.AddComponentParameter(18, "Connectors", TypeCheck<global::Syncfusion.Blazor.Diagram.DiagramObjectCollection<global::Syncfusion.Blazor.Diagram.Connector>>(connectors));
            __builder.AddComponentParameter(19, "SizeChanged", TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::Syncfusion.Blazor.Diagram.SizeChangedEventArgs>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Syncfusion.Blazor.Diagram.SizeChangedEventArgs>(this, changed)));
            __builder.AddAttribute(20, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<global::Syncfusion.Blazor.Diagram.DiagramTemplates>(21);
                __builder2.AddAttribute(22, "AnnotationTemplate", (global::Microsoft.AspNetCore.Components.RenderFragment<global::Syncfusion.Blazor.Diagram.Annotation>)((global::Syncfusion.Blazor.Diagram.Annotation context) => (__builder3) => {
                    // A null context renders nothing, and the ID itself must be non-null for
                    // Contains.
                    if (context != null)
                    {
                        var annotationId = context.ID;
                        // This is an ordinal, case-sensitive test. The annotation ID "node" set
                        // below matches, so that annotation renders the SVG file's content.
                        if (annotationId.Contains("node"))
                        {
                            // The path resolves against the process working directory, not the web
                            // root. The file is read on every render, and File.ReadAllText throws
                            // if it is missing.
                            var folderPath = Path.Combine(Directory.GetCurrentDirectory(), "wwwroot/svg");
                            var combinedPath = Path.Combine(folderPath, "Arch_Amazon-Virtual-Private-Cloud_32.svg");
                            var SVGContent = File.ReadAllText(combinedPath);
                            __builder3.OpenComponent<global::Positioning.Components.ReadSvgContent>(23);
                            __builder3.AddComponentParameter(24, "SVGAbsolutePath", TypeCheck<string>(SVGContent));
                            __builder3.CloseComponent();
                        }
                    }
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
        }
        private void changed(SizeChangedEventArgs args)
        {
            if (args.NewValue != null && args.OldValue != null && args.Element != null)
            {

            }
        }
        /// <summary>
        /// This appends without clearing nodes, so a second call adds another node with the same
        /// ID.
        /// </summary>
        private void AddSvgAnnotationNode()
        {
            // Offset (0,0) is the node's top-left corner, and the 75×75 annotation is centred on
            // it, so part of it sits outside the 300×200 node.
            Node node = new Node()
            {
                ID = "node",
                Height = 200,
                Width = 300,
                OffsetX = 200,
                OffsetY = 300,
                Style = new ShapeStyle() { Fill = "#40E0D0", Opacity = 0.3 },
                Annotations = new DiagramObjectCollection<ShapeAnnotation> {
                    new ShapeAnnotation {
                        // This ID must keep containing "node" for the AnnotationTemplate branch to
                        // render. UseTemplate makes the template render in place of text Content.
                        ID = "node",
                        UseTemplate = true,
                        Height = 75,
                        Width = 75,
                        Offset = new DiagramPoint()
                        { X = 0, Y = 0 },
                        HorizontalAlignment = HorizontalAlignment.Center,
                        VerticalAlignment = VerticalAlignment.Center
                    }
                }
            };

            nodes.Add(node);
        }

        /// <summary>
        /// Starts false, so the dialog renders hidden until IsVisible is set.
        /// </summary>
        private bool IsVisible { get; set; } = false;

        private DiagramObjectCollection<Node> nodes = new DiagramObjectCollection<Node>();

        private DiagramObjectCollection<Connector> connectors = new DiagramObjectCollection<Connector>();
    }
}
