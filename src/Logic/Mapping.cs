namespace TORLATIX.ValvaRia.DataValidator.UI.Logic
{
    /// <summary>
    /// One rule of the rules file as the rule editor's tree shows it.
    /// </summary>
    public class Mapping
    {
        public string _ruleId;

        public string _description;

        public string _task;
    }
}
