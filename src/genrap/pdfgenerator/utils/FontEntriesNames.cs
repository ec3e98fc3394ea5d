using System;
using com.ms.vjsharp.lang;
using java.util;
using ocean.common;
using genrap.pdfgenerator.utils;
namespace genrap.pdfgenerator.utils {
public class FontEntriesNames {
	/// <summary> Tworzy listę nazw czcionek używając przekazanej mapy czcionek oraz
	/// interfejsu do pobierania nazw.<p>
	/// 
	/// Dla każdej znanej nazwy czcionki EN tworzony jest wirtualny obiekt FontEntry
	/// o tej nazwie i parametrach EN, false, false. Jeśli taka para istnieje, to
	/// używa się dla niej nazwy "lepszej" niż EN. Podobnie dla par
	/// EN,true,false, EN,false,true i EN,true, true.<p>
	/// 
	/// To jest proces dosyć skomplikowany, wynika z faktu że znane nam nazwy
	/// czcionek to jest bardzo duża rodzina najróżniejszych czcionek, i wiele  z nich
	/// występuje z różnymi kombinacjami wariantów/cech : bold/unbold, italic/unitalic.
	/// W związku z tym wiele nazw się powtarza -  z właśnie dla takich grup jest ten
	/// proces uzgadniania.
	/// 
	/// </summary>
	public static string[] getNames(HashMap map, FontNameGetter g) {
		// Yields one name per distinct normalized family, in sorted order. The mapper of the first
		// existing style variant supplies the returned name, and a null from the getter drops that
		// family.
		Set set = map.keySet();
		Err.errN(set);
		Object[] names = getSortedNames(set);
		
		ArrayList namesList = new ArrayList();
		
		for (int i = 0; i < names.Length; i++) {
			string name = ((string) names[i]);
			Err.errN(name);
			FontEntry fe = createAnyExisting(map, name);
			Object cm = map.get(fe);
			Err.errN(cm);
			addFontName(namesList, cm, g);
		}
		String[] res = ((String[]) namesList.toArray(new String[namesList.size()]));
		Err.errN(res);
		return res;
	}
	
	/// <summary>
	/// Variants are tried plain, italic, bold, then bold italic. Every name comes from a key of the
	/// same map, so a variant is normally found; otherwise this throws.
	/// </summary>
	private static FontEntry createAnyExisting(HashMap fontCores, string name) {
		FontEntry fe;
		if ((fe = new FontEntry(name, false, false)) != null && fontCores.get(fe) != null) {
			return fe;
		} else if ((fe = new FontEntry(name, false, true)) != null && fontCores.get(fe) != null) {
			return fe;
		} else if ((fe = new FontEntry(name, true, false)) != null && fontCores.get(fe) != null) {
			return fe;
		} else if ((fe = new FontEntry(name, true, true)) != null && fontCores.get(fe) != null) {
			return fe;
		}
		throw Err.err();
	}
	
	private static Object[] getSortedNames(Set set) {
		Iterator it = set.iterator();
		Err.errN(it);
		// A set, because the style variants of one family share a name and must collapse to one
		// entry.
		HashSet newSet = new HashSet();
		
		while (it.hasNext()) {
			FontEntry fe = ((FontEntry) it.next());
			Err.errN(fe);
			newSet.add(fe.name);
		}
		
		Object[] names = newSet.toArray();
		Err.errN(names);
		// Sorting is on the lowercase, space-free names, not on the names finally returned.
		Sorter.sort(names, new FullComparator1());
		return names;
	}

	public class FullComparator1 : FullComparator {
		
		public int compare(Object o1, Object o2) {
			return StringImpl.compareTo((String) o1, (String) o2);
		}
		
	}
	
	private static void addFontName(ArrayList namesList, Object mapper, FontNameGetter g) {
		string realName = g.tryGetBestFontName(mapper);
		if (realName != null) {
			namesList.add(realName);
		}
	}
}
}
