/*
 * Declares three interfaces whose members take and return signed byte arrays and ints; no
 * behaviour is given here, so each result depends on the implementing class.
 */
namespace oracle.net.aso {
    using com.ms.vjsharp.cor;

    [JavaInterface]
    public interface C09 {
	
	int takeSessionKey(sbyte[] param1, sbyte[] param2);
	
	void renew();
	
	bool compare(sbyte[] param1, sbyte[] param2);
	
	sbyte[] compute(sbyte[] param1, int param2);
	
	void init(sbyte[] param1, sbyte[] param2);
	
	int size();
    }
	
	
    [JavaInterface]
    public interface C03 {
	
        sbyte a();

        void b();

        sbyte[] c();

        void d();

        void e();

        void f();

        sbyte[] g();
    }
    
    /// <summary>
    /// The int constants are all distinct and named f through z, so they share no name with the
    /// methods a through e. Of those methods, a, c, d and e are declared to throw C06 and b is not.
    /// </summary>
    [JavaInterface]
    public interface C00 {
    
	public const int f = 220;
	public const int g = 256;
	public const int h = 0;
	public const int i = 4;
	public const int j = 1;
	public const int k = 223;
	public const int l = 222;
	public const int m = 128;
	public const int n = 56;
	public const int o = 2;
	public const int p = 142;
	public const int q = 141;
	public const int r = 211;
	public const int s = 210;
	public const int t = 140;
	public const int u = 40;
	public const int v = 143;
	public const int w = 3;
	public const int x = 213;
	public const int y = 212;
	public const int z = 221;
	
        [JavaThrownExceptions("1;oracle/net/aso/C06;")]
        void a(sbyte[] param1, sbyte[] param2);
        
        int b();
        
        [JavaThrownExceptions("1;oracle/net/aso/C06;")]
        void c(sbyte[] param1, sbyte[] param2);
        
        [JavaThrownExceptions("1;oracle/net/aso/C06;")]
        sbyte[] d(sbyte[] param1);
        
        [JavaThrownExceptions("1;oracle/net/aso/C06;")]
        sbyte[] e(sbyte[] param1);
    }
}
