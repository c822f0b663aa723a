/*
 * Parameter object carrying one TypDecyzji choice, Decyzja, bound to a Soneta context.
 */
using dorbenor.timetracking.Enums;
using Soneta.Business;

public class PodejmijDecyjeWnioskuPZWorkerParams : ContextBase
{
    public PodejmijDecyjeWnioskuPZWorkerParams(Context context) : base(context)
    {
    }

    public TypDecyzji Decyzja { get; set; }
}
