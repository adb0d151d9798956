/*
 * Runs the example program's entry point on a changed copy of its data file, captures its console
 * output and checks the printed country, customer and language lines.
 */
namespace Backend.Tests
{
    public class ExampleTests
    {
        [Fact]
        public void ExampleHostRunsJobsFromItsDataFile()
        {
            var output = new StringWriter();
            var previous = Console.Out;
            var changed = Path.GetTempFileName();
            Console.SetOut(output);
            try
            {
                var dataFile = Path.Combine(AppContext.BaseDirectory, "data.json");
                // Renaming Germany to Deutschland makes the DEU line prove that the program read
                // the copy passed as its argument.
                var json = File.ReadAllText(dataFile).Replace("\"Germany\"", "\"Deutschland\"");
                File.WriteAllText(changed, json);
                var entry = typeof(SCM.Example.ExampleHost).Assembly.EntryPoint;
                // The entry point takes one string array, so that array is wrapped as the single
                // element of the argument array.
                entry.Invoke(null, new object[] { new[] { changed } });
            }
            finally
            {
                Console.SetOut(previous);
                File.Delete(changed);
            }
            var text = output.ToString();
            Assert.Contains("DEU = Deutschland", text);
            Assert.Contains("Customer C001: found, GID CG-001, name Acme Trading", text);
            Assert.Contains("Customer C999: NotMatch", text);
            Assert.Contains("Languages: zh-CN, en-US", text);
        }
    }
}
