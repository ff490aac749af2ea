using Xunit;

// The tests share the product's database setting, AdvanceProperties.SiteId and the display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
