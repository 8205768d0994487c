namespace SelnoVel.Stars
{
    /// <summary>What the template test server found in a Word template: whether it passed and, if not, why.</summary>
    public class TemplateTestResult
    {
        public bool TestPassed { get; set; }
        public string[] Errors { get; set; }
    }
}
