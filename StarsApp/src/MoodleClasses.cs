namespace SelnoVel.Stars
{
    /// <summary>
    /// A Moodle course as the course lists carry it. The property names stay lowercase because the
    /// serialized field names follow them exactly.
    /// </summary>
    public class MoodleClasses
    {
        public string id { get; set; }

        public string fullname { get; set; }
    }
}
