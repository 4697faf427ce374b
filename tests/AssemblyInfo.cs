// The forms share the settings, the working folder and the window system: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
