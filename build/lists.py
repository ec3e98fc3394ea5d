#!/usr/bin/env python3
"""Keeps build/excluded.txt and build/waiting.txt for the projects named (default: all, bottom up).

usage: python3 build/lists.py [build/X/X.csproj ...]

Every file that a project's Compile items name comes back in, the project is built, and the files with compile
errors go out, round after round, until it builds. A first-commit file goes to build/excluded.txt; a new file (a
missing type written for the build) that fails because a first-commit file it needs is still listed goes to
build/waiting.txt instead of stopping the run.
"""
import json, os, re, subprocess, sys

def git(*a):
    return subprocess.run(['git', *a], capture_output=True, text=True, check=True).stdout

top = git('rev-parse', '--show-toplevel').strip()
os.chdir(top)
root = git('rev-list', '--max-parents=0', 'HEAD').split()[-1]
# the first commit's files under the paths they have now, following each commit's renames
first = set(git('ls-tree', '-r', '--name-only', root).splitlines())
for line in git('log', '--reverse', '-M', '--name-status', '--format=', root + '..HEAD').splitlines():
    status, *paths = line.split('\t')
    if status.startswith('R') and paths[0] in first:
        first.discard(paths[0]); first.add(paths[1])
    elif status == 'D':
        first.discard(paths[0])
ERR = re.compile(r'^\s*(.+?)\((\d+),(\d+)\): error (CS\d+): ')
# its #line directives report its errors under a file that does not exist: such an error is counted as its own
LINE_MAPPED = 'src/genrap/manip/impl/complex/text/BaseRefFunctions.cs'

def read(name):
    p = os.path.join('build', name)
    return set(l.strip() for l in open(p) if l.strip()) if os.path.exists(p) else set()

def write(name, paths):
    with open(os.path.join('build', name), 'w') as f:
        f.write(''.join(p + '\n' for p in sorted(paths)))

def refresh(proj):
    items = json.loads(subprocess.run(['dotnet', 'msbuild', proj, '-getItem:Compile', '-nologo'],
                                      capture_output=True, text=True, check=True).stdout)['Items']['Compile']
    files = {os.path.relpath(i['FullPath'], top) for i in items}
    excluded = {p for p in read('excluded.txt') if p not in files}
    waiting = {p for p in read('waiting.txt') if p not in files}
    while True:
        write('excluded.txt', excluded)
        write('waiting.txt', waiting)
        r = subprocess.run(['dotnet', 'build', proj, '-nologo', '-v', 'q', '-clp:ErrorsOnly;NoSummary'],
                           capture_output=True, text=True)
        failing = set()
        for line in (r.stdout + r.stderr).splitlines():
            m = ERR.match(line)
            if m:
                path = os.path.relpath(os.path.realpath(m.group(1)), top)
                failing.add(path if os.path.exists(path) else LINE_MAPPED)
        if r.returncode == 0 or not failing:
            break
        old = {p for p in failing if p in first}
        if old:
            excluded |= old
        else:
            waiting |= failing
        print(f'{proj}: {len(old)} first-commit files out, {len(failing - old) if not old else 0} new files waiting', flush=True)
    print(f'{proj}: builds; {len(excluded)} listed in build/excluded.txt, {len(waiting)} in build/waiting.txt')

for proj in sys.argv[1:] or ['build/Core/Core.csproj', 'build/Oracle/Oracle.csproj', 'build/Sdk/Sdk.csproj',
                             'build/Main/Main.csproj', 'build/Engine/Engine.csproj', 'build/Designer/Designer.csproj',
                             'build/ZennoRio/ZennoRio.csproj']:
    refresh(proj)
