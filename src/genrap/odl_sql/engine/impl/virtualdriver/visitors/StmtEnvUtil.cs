/*
 * Operations on the alias scope stack: a StmtEnv is a list of TablesNames whose index 0 is the
 * innermost scope. push inserts an empty scope there, set adds an alias to it, and the checks
 * count scopes holding an alias.
 */
using genrap.odl_sql.engine.impl.virtualdriver.types;

namespace genrap.odl_sql.engine.impl.virtualdriver.visitors {
	public class StmtEnvUtil {
		
		public static StmtEnv createEmpty() {
			return StmtEnv.EMPTY;
		}
		
		public static StmtEnv set(StmtEnv env, string tableAlias) {
			TablesNames tn = env.get(0);
			tn = tn.put(TableAlias.create(tableAlias));
			return env.put(0, tn);
		}
		
		public static StmtEnv push(StmtEnv env) {
			return env.insert(0, TablesNames.EMPTY);
		}
		
		/// <summary>
		/// True only when exactly one scope holds the alias; zero matches or matches in two or more
		/// scopes give false.
		/// </summary>
		public static bool isNotCovered(StmtEnv env, string tableAlias) {
			int found = 0;
			
			for (int i = 0, n = env.size(); i < n; i++) {
				if (env.get(i).hasKey(tableAlias)) {
					found++;
				}
			}
			
			return found == 1;
		}

		public static bool isFree(StmtEnv env, string tableAlias) {
			for (int i = 0, n = env.size(); i < n; i++) {
				if (env.get(i).hasKey(tableAlias)) {
					return false;
				}
			}
			
			return true;
		}
	}
}
