namespace DataValidator.Logic
{
    using System.Data;

    /// <summary>
    /// Schema validation of the data. The XSD check itself is done by the data exchange's
    /// Validation.Compare; this keeps the error table that the check reports into.
    /// </summary>
    public class SchemaDataValidationLogic
    {
        private readonly DataTable m_errors;

        public SchemaDataValidationLogic(DataTable errors)
        {
            m_errors = errors;
        }
    }
}
