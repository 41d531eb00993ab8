using System;
using System.Collections.Generic;

namespace GalleVio.ProductionPlans
{
    public class ProductionPlanList
    {

    }
}
