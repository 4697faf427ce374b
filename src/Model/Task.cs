namespace TORLATIX.ValvaRia.DataValidator.Model
{
    /// <summary>
    /// Carries whether a rule is executable from the rule table to the rule editor.
    /// </summary>
    public class Task
    {
        /// <summary>
        /// Gets or sets a value indicating whether the rule is executed by the user rules.
        /// </summary>
        public bool Executable { get; set; }
    }
}
