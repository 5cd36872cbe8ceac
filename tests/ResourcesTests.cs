/*
 * Reads every static non-public property of Properties.Resources except ResourceManager and
 * Culture, asserts none is null, and pins the total at 25.
 */
using System.Reflection;
using Xunit;
namespace precisestress
{
    public class ResourcesTests
    {
        [Fact]
        public void everyResourceIsReadWithItsType()
        {
            PropertyInfo[] properties = typeof(Properties.Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic);
            int count = 0;
            foreach (PropertyInfo property in properties)
            {
                if (property.Name == "ResourceManager" || property.Name == "Culture")
                    continue;
                Assert.True(property.GetValue(null) != null, property.Name);
                count++;
            }
            // Adding or removing a resource means changing this count.
            Assert.Equal(25, count);
        }
    }
}
