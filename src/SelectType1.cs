/// <summary>
/// The paging control under the name the first-purchase panel and level select use.
/// </summary>
public class SelectType1 : PageSelect {
}
