namespace com.telririo.configfwk.datamodel
{
    /// <summary>
    /// Base of every element a SOP file holds; the XML root element is the class name.
    /// </summary>
    public class GerConfigElement
    {
        public string ConfigID { get; set; }
    }
}
