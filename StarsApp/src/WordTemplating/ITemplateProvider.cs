/*
 * Declares one operation: turning an ITemplateInfo description into a TemplateFile.
 */
namespace SelnoVel.Stars.WordTemplating
{
    internal interface ITemplateProvider
    {
        TemplateFile GetTemplate(ITemplateInfo templateInfo);
    }
}
