namespace TALRENIX.LMS.WebBase
{
    // 单依据验证方法委托
    public delegate void RuleVerifyHandler(object value);

    // 值范围验证方法委托
    public delegate bool RangeVerifyHandler(object value);  
}
