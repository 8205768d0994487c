namespace SelnoVel.Stars.Lanvavia
{
    /// <summary>
    /// The numeric values are the codes written to the file; 9 is deliberately not part of the
    /// sequence.
    /// </summary>
    public enum CourseCompletionCode
    {
        StillToComplete = 1,
        Pass = 2, // Completed satisfactorily
        Fail = 3, // Completed not satisfactorily
        Withdrawn = 4,
        Finished = 9
    }
}
