namespace SelnoVel.Stars
{
    /// <summary>
    /// What a Word template is for (TEMPLATES.TEMPLATE_TYPE); the numbers are those of
    /// StarsDB.Codes.WordTemplates.
    /// </summary>
    public enum TemplateType
    {
        Student = 1,
        StudentEnrolment = 2,
        Receipt = 5,
        StudentAccomodation = 8,
        AccomodationProvider = 9,
        Transfer = 10,
        Agent = 14,
        Offer = 17
    }
}
