using System;
using System.ComponentModel;
using System.Globalization;

namespace TasksAndProjectsOutlookAddin {
    /// <summary>
    /// Turns the name that a project combo box shows back into the data model's project of that
    /// name, so the task grid's Project column can save the project that was chosen in it. The
    /// empty name, and a name that no project has, give null, which a task takes as no project.
    /// </summary>
    public class ProjectConverter : TypeConverter {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            if (value is string) {
                return DataModelStore.GetDataModel().findProjectByName((string)value);
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
