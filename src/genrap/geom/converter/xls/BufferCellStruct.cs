/*
 * Holds a text buffer, a column index and a ConvertCellArray in read-only fields. It is built only
 * through the static create method because the constructor is private, and the getters return the
 * stored references as they are.
 */
namespace genrap.geom.converter.xls
{
public  class BufferCellStruct
{
		private readonly genrap.convertschema.ConvertCellArray xca;
	private readonly int col;
	private readonly java.lang.StringBuffer buffer;
	
	
	
	private  BufferCellStruct(java.lang.StringBuffer buffer, int col, genrap.convertschema.ConvertCellArray xca)
{
    this.buffer = buffer;
    this.col = col;
    this.xca = xca;
}

public static  BufferCellStruct create(java.lang.StringBuffer buffer, int col, genrap.convertschema.ConvertCellArray xca)
{
    return new BufferCellStruct(buffer, col, xca);
}

public virtual java.lang.StringBuffer getBuffer()
{
    return buffer;
}

public virtual int getCol()
{
    return col;
}

public virtual genrap.convertschema.ConvertCellArray getXca()
{
    return xca;
}
}
}
