using System.Reflection;
using CalbeVel.Properties;
using Xunit;

namespace BririVik.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void EveryStringResourceHasItsText()
        {
            foreach (PropertyInfo property in typeof(ZwAuthResources).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                if (property.PropertyType == typeof(string))
                {
                    Assert.False(string.IsNullOrEmpty((string)property.GetValue(null)), property.Name);
                }
            }
        }
    }
}
