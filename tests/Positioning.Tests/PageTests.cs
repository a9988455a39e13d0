/*
 * Runs the real program in memory and checks the HTML each page sends, parsed with AngleSharp, by
 * element ids, image sources and the SVG titles found inside elements. One ProgramFixture is
 * shared by the class's tests; its constructor starts the host first and then moves the process's
 * current directory to the content root. The group-adding test instead renders Index2 with bUnit
 * and clicks its button.
 */
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using Bunit;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Positioning.Pages;
using Xunit;

namespace Positioning.Tests;

// The program as it starts, run from its project folder: NodeWithSVG, GroupWithSVG and Index2 read their SVGs from the current directory.
public class ProgramFixture : WebApplicationFactory<Program>
{
    private readonly HttpClient client;

    public ProgramFixture()
    {
        client = CreateClient();
        // The working directory is process-wide, so every test in the run sees this change, the
        // bUnit one included; ContentRootPath comes from the host that CreateClient just started.
        Directory.SetCurrentDirectory(Services.GetRequiredService<IWebHostEnvironment>().ContentRootPath);
    }

    /// <summary>
    /// Each call sends a new GET, and GetStringAsync throws on a non-success status, so a page that
    /// fails to render fails its test.
    /// </summary>
    public async Task<IDocument> GetPage(string path) => new HtmlParser().ParseDocument(await client.GetStringAsync(path));
}

public class PageTests(ProgramFixture program) : IClassFixture<ProgramFixture>
{
    // The SVG shown inside an element, by the <title> each placeholder file carries.
    private static string[] Icons(IElement element) => element.QuerySelectorAll("title").Select(t => t.TextContent).ToArray();

    [Fact]
    public async Task IndexShowsTheImageNodesAndTheirConnector()
    {
        var page = await program.GetPage("/");

        Assert.Equal("images/Virtual_Cable.svg", page.QuerySelector("#node1 img")!.GetAttribute("src"));
        Assert.Equal("images/AS_Router.svg", page.QuerySelector("#node2 img")!.GetAttribute("src"));
        Assert.NotNull(page.QuerySelector("line#connector1"));
    }

    [Fact]
    public async Task GroupShowsNode1SvgInGroup1BesideTheImageDiagram()
    {
        var page = await program.GetPage("/group");

        Assert.Equal(["node1.svg"], Icons(page.QuerySelector("#node1")!));
        Assert.NotNull(page.QuerySelector("#group1"));
        Assert.NotNull(page.QuerySelector("img[src='images/Virtual_Cable.svg']"));
    }

    [Fact]
    public void AddNodesToGroupDrawsMastergroup()
    {
        using var context = new BunitContext();
        // The environment is taken from the started program, so the component rendered here
        // without a server gets the same content root.
        context.Services.AddSingleton(program.Services.GetRequiredService<IWebHostEnvironment>());
        var group = context.Render<Index2>();
        Assert.Empty(group.FindAll("#mastergroup"));

        group.Find("button").Click();

        Assert.Single(group.FindAll("#mastergroup"));
    }

    [Fact]
    public async Task NodeWithSvgShowsItsIconsAndConnectorLabel()
    {
        var page = await program.GetPage("/NodeWithSVG");

        Assert.Equal(["star.svg"], Icons(page.QuerySelector("#node23")!));
        Assert.Equal(["smiley sun.svg"], Icons(page.QuerySelector("#node25")!));
        Assert.Contains("line connector", page.Body!.TextContent);
        Assert.Equal(["Arch_Amazon-Virtual-Private-Cloud_32.svg"], Icons(page.QuerySelector("#node")!));
    }

    [Fact]
    public async Task GroupWithSvgShowsNodeIconsAndTheGroupAnnotation()
    {
        var page = await program.GetPage("/GroupWithSVG");

        // Icons are gathered from each h3's parent in document order, so the expected array also
        // checks their order.
        Assert.Equal(["smiley eye.svg", "star.svg", "smiley sun.svg"], page.QuerySelectorAll("h3").SelectMany(heading => Icons(heading.ParentElement!)));
        Assert.Equal(["svg1.svg"], Icons(page.QuerySelector("#node6")!));
        Assert.Equal(["svg1.svg"], Icons(page.QuerySelector("#node1")!));
        Assert.Equal(["Arch_Amazon-Virtual-Private-Cloud_32.svg"], Icons(page.QuerySelector("#Group1")!));
        // This overload counts titles equal to the name across the whole page, so the icon found
        // in Group1 must appear nowhere else.
        Assert.Single(Icons(page.DocumentElement), "Arch_Amazon-Virtual-Private-Cloud_32.svg");
    }
}
