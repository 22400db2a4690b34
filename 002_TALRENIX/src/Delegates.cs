using System;
using System.Collections;

public delegate void ChangeUniverCheckEventHandler(object sender, EventArgs e);

/// <summary>
/// Returns one page of rows; totalRecords gives the full count across all pages.
/// </summary>
public delegate IList DataSourceDelegate(int pageIndex, int pageSize, out int totalRecords);

public delegate void DeletePreCoursewareEventHandler(object sender, EventArgs e);
