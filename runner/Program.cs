// The start: does the test runner's part, opening the page given as argument and running the test's coded steps.
using System;
using System.IO;
using System.Reflection;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design.Execution;
using IxveZa;

using (var manager = new Manager())
{
    manager.LaunchNewBrowser();
    manager.ActiveBrowser.NavigateTo(new Uri(Path.GetFullPath(args[0])).AbsoluteUri);
    var test = new Generate_And_Send_Work_Order();
    foreach (MethodInfo method in test.GetType().GetMethods())
    {
        var step = method.GetCustomAttribute<CodedStepAttribute>();
        if (step != null)
        {
            Console.WriteLine(step.Description);
            method.Invoke(test, null);
        }
    }
    Console.WriteLine("ClaimNumber: " + test.Pages.LodgeANewJobBraviNo0.ClaimNumberText.GetValue("value"));
}
