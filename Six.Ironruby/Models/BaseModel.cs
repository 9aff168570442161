using System.Reflection;
using ReactiveUI;

namespace Six.Ironruby.Models
{
    /// <summary>
    /// Base of every bindable model: change notification comes from ReactiveObject.
    /// </summary>
    public class BaseModel : ReactiveObject
    {
        /// <summary>
        /// A model shows as its name (ArrayToStringConverter joins models by it); one without a name
        /// shows as its type.
        /// </summary>
        public override string ToString()
        {
            PropertyInfo name = GetType().GetProperty("name");
            return name == null ? base.ToString() : (string)name.GetValue(this, null);
        }
    }
}
